namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the new panorama dialog.
    /// </summary>
    public class NewPanoramaDocumentDialogDataSource : DataSource
    {
        public NewPanoramaDocumentDialogDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
