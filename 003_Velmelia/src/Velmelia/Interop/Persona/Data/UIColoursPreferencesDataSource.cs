
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the preferences page of the user interface colours, which binds to it.
    /// </summary>
    public class UIColoursPreferencesDataSource : DataSource
    {
        public UIColoursPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
