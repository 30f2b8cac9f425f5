using System.Windows.Controls;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// A studio page whose controls show the reflected items of its data source. Each page makes
    /// its data source, keeps it as ViewModel and binds to it as its DataContext.
    /// </summary>
    public class ReflectedLayoutStudioPage : UserControl, IStudioContextMenu
    {
        public ReflectedLayoutStudioPage()
        {
            Content = ReflectedLayoutDialog.CreateLayout();
        }

        /// <summary>
        /// The page's data source.
        /// </summary>
        public DataSourceWithReflection ViewModel { get; set; }

        /// <summary>
        /// The menu the studio shows for the page: its ContextMenu, unless the page gives another.
        /// </summary>
        public virtual ContextMenu GetContextMenu()
        {
            return ContextMenu;
        }
    }
}
