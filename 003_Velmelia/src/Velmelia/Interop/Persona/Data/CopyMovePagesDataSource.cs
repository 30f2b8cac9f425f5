namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the dialog that copies or moves pages.
    /// </summary>
    public class CopyMovePagesDataSource : DialogDataSourceWithReflection
    {
        public CopyMovePagesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
