namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the data merge script editor. Its controls are the reflected
    /// items that the engine lays out for it; it finds its services through the application.
    /// </summary>
    public class DataMergeScriptEditorDataSource : DialogDataSourceWithReflection
    {
        public DataMergeScriptEditorDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
        }
    }
}
