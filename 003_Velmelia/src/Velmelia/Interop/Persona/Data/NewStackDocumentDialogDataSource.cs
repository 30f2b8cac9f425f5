namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the new stack dialog.
    /// </summary>
    public class NewStackDocumentDialogDataSource : DataSource
    {
        public NewStackDocumentDialogDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
