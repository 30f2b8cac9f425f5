/*
 * Checks that DevelopSnapshotsDataSource enables DeleteSnapshot only once a snapshot is selected.
 * It uses the shared Services helper.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public partial class StudioPageDataSourceTests
    {
        [Fact]
        public void DevelopSnapshotsDeleteNeedsAChosenSnapshot()
        {
            DevelopSnapshotsDataSource dataSource = new DevelopSnapshotsDataSource(Services(new InteropService()));

            // No snapshot is chosen.
            Assert.False(dataSource.DeleteSnapshot.CanExecute(null));

            // Index 0, the first snapshot, is expected to count as chosen, so 0 does not mean that
            // nothing is selected.
            dataSource.SelectedSnapshot = 0;
            Assert.True(dataSource.DeleteSnapshot.CanExecute(null));
        }
    }
}
