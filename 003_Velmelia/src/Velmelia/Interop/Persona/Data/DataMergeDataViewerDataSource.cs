namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the data merge data viewer, which shows the records of the data merge sources. Its controls are the reflected
    /// items that the engine lays out for it; it finds its services through the application.
    /// </summary>
    public class DataMergeDataViewerDataSource : DialogDataSourceWithReflection
    {
        public DataMergeDataViewerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
        }
    }
}
