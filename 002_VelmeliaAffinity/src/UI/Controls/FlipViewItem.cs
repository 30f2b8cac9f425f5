/*
 * Defines FlipViewItem as a plain ContentControl subclass with no members.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    public class FlipViewItem : ContentControl
    {
        
    }
}
