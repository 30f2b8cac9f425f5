/*
 * Code-behind for a bordered studio page. It keeps an ExifPageDataSource as its DataContext and
 * tells it whether the page is showing whenever visibility changes. Callers get the page's
 * "ContextMenu" resource through IStudioContextMenu.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI.Studio;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class ExifPage : Border, IStudioContextMenu
    {
        public ExifPage()
        {
            InitializeComponent();
            DataSource = new ExifPageDataSource();

            IsVisibleChanged += Page_IsVisibleChanged;
        }

        private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Passes the new visibility on to the source each time the page is shown or hidden.
            DataSource.Update(IsVisible);
        }

        /// <summary>
        /// Typed view over DataContext; the cast throws if something other than an
        /// ExifPageDataSource is put there.
        /// </summary>
        private ExifPageDataSource DataSource
        {
            get => (ExifPageDataSource) DataContext;
            set => DataContext = value;
        }

        public ContextMenu GetContextMenu()
        {
            return (ContextMenu)Resources["ContextMenu"];
        }
    }
}
