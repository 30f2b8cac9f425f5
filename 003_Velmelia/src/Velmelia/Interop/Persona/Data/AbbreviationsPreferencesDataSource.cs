
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the abbreviations preferences page, which binds to it.
    /// </summary>
    public class AbbreviationsPreferencesDataSource : WordListPreferencesDataSource
    {
        public AbbreviationsPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
