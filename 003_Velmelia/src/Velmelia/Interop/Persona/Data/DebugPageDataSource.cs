namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the debug page, made anew each time the page is shown; Initialise reads
    /// the engine's state into it.
    /// </summary>
    public partial class DebugPageDataSource : DataSource
    {
        public DebugPageDataSource()
        {
        }
    }
}
