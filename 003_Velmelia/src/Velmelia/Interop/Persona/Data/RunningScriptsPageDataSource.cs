namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the running scripts page: the scripts that are running, with the time
    /// each has run, which the page refreshes every second while it is visible.
    /// </summary>
    public partial class RunningScriptsPageDataSource : DataSourceWithReflection
    {
        /// <summary>
        /// The page finds its services through the application, as every reflected page does.
        /// </summary>
        public RunningScriptsPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
        }
    }
}
