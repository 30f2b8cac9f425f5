using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// A column of the grid views that the program's pages declare in their markup; it is a plain
    /// grid view column.
    /// </summary>
    public class GridViewColumnEx : GridViewColumn
    {
    }
}
