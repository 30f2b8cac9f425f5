namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the new batch job dialog.
    /// </summary>
    public class NewBatchJobDialogDataSource : DataSource
    {
        public NewBatchJobDialogDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
