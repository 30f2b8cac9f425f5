using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class StudioPageViewsTests
    {
        [Fact]
        public void DevelopSnapshotsDeleteNeedsAChosenSnapshot()
        {
            ServiceManager services = new ServiceManager();
            services.AddService<InteropService>(new InteropService());
            DevelopSnapshotsDataSource dataSource = new DevelopSnapshotsDataSource(services);

            // No snapshot is chosen.
            Assert.False(dataSource.DeleteSnapshot.CanExecute(null));

            dataSource.SelectedSnapshot = 0;
            Assert.True(dataSource.DeleteSnapshot.CanExecute(null));
        }
    }
}
