/*
 * A Border subtype with no added members, used as a distinct type for cell lookups.
 */
using Velmelia.Windows.DragDrop.Utilities;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public class CellBorder : Border
    {
        public CellBorder()
        {
        }
    }
}
