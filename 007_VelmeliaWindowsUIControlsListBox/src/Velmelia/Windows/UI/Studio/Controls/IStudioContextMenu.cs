using System.Windows.Controls;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// A studio page that offers its own context menu to the studio that hosts it.
    /// </summary>
    public interface IStudioContextMenu
    {
        ContextMenu GetContextMenu();
    }
}
