namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the new pattern layer dialog.
    /// </summary>
    public class NewPatternLayerDialogDataSource : DataSource
    {
        public NewPatternLayerDialogDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
