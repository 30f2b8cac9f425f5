namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the snapshots page.
    /// </summary>
    public class SnapshotsDataSource : DataSource
    {
        public SnapshotsDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
