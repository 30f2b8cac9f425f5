using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.UI.DragDrop;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The scripts library: its categories, each with its scripts, from a scripts library data
    /// source that is connected while the view shows. Scripts and categories are moved by
    /// dragging, through DefaultScriptsDropHandler.
    /// </summary>
    public partial class ScriptsView : UserControl, IScriptsDataSourceProvider
    {
        public ScriptsView()
        {
            // Made before InitializeComponent so the XAML binding to it finds it.
            DropHandler = new DefaultScriptsDropHandler(this);

            InitializeComponent();

            DataContext = new ScriptsLibraryPageDataSource(Application.Current);
            IsVisibleChanged += ScriptsView_IsVisibleChanged;
        }

        /// <summary>
        /// Kept in DataContext, which the page that holds the view shares.
        /// </summary>
        public ScriptsLibraryPageDataSource DataSource
        {
            get { return DataContext as ScriptsLibraryPageDataSource; }
        }

        public DefaultScriptsDropHandler DropHandler { get; }

        private void ScriptsView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The library is followed only while it shows.
            if (IsVisible)
            {
                DataSource?.Connect();
            }
            else
            {
                DataSource?.Disconnect();
            }
        }
    }
}
