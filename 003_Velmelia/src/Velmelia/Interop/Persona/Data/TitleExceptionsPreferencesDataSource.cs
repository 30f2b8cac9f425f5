
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the title exceptions preferences page, which binds to it.
    /// </summary>
    public class TitleExceptionsPreferencesDataSource : WordListPreferencesDataSource
    {
        public TitleExceptionsPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
