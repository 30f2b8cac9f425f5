namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the dialog that signs in to open an asset.
    /// </summary>
    public class OpenAssetLoginDataSource : DataSource
    {
        public OpenAssetLoginDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
