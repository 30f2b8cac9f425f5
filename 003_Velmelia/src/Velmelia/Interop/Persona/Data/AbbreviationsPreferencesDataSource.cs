
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the abbreviations preferences page, which binds to it.
    /// </summary>
    public class AbbreviationsPreferencesDataSource : DataSource
    {
        public AbbreviationsPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Returns true if an existing panel requires restart when closed.
        /// </summary>
        public bool RequiresRestart()
        {
            // Changes in this page never need a restart before they take effect.
            return false;
        }
    }
}
