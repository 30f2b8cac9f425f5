
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the develop assistant manager dialog, which binds to it; it finds its services
    /// through the application.
    /// </summary>
    public class DevelopAssistantManagerDataSource : DataSource
    {
        public DevelopAssistantManagerDataSource()
        {
        }
    }
}
