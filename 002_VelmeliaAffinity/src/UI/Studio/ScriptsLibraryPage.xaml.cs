using System.Windows;
using System.Windows.Controls;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    ///     Interaction logic for ScriptsLibraryPage.xaml
    /// </summary>
    public partial class ScriptsLibraryPage : Border, IStudioContextMenu // Forced to be a Border element.
    {
        /// <summary>
        ///     Create a new instance of the ScriptsLibraryPage class.
        /// </summary>
        public ScriptsLibraryPage()
        {
            InitializeComponent();

            // The page shares the inner view's DataContext so its resources, including the context
            // menu, bind to the same source.
            DataContext = lg.DataContext;
            lg.DataContextChanged += ScriptView_DataContextChanged;
        }

        private void ScriptView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The page follows later changes so it never keeps a stale context.
            DataContext = lg.DataContext;
        }

        #region IStudioContextMenu

        /// <summary>
        ///     Returns the page's dynamic context menu to the Studio caller.
        /// </summary>
        /// <returns></returns>
        public ContextMenu GetContextMenu()
        {
            return (ContextMenu)Resources["ContextMenu"];
        }

        #endregion IStudioContextMenu
    }
}
