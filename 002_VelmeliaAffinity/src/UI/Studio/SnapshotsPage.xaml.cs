/*
 * Code-behind for a bordered snapshots page that builds a SnapshotsDataSource from the current
 * application, keeps it in a field and sets it as the DataContext.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class SnapshotsPage : Border
    {
        private SnapshotsDataSource dataSource;

        public SnapshotsPage()
        {
            InitializeComponent();

            dataSource = new SnapshotsDataSource(Application.Current);
            DataContext = dataSource;
        }
    }
}
