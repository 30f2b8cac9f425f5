
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the general preferences page (documents, import, language, crash reports and
    /// analytics), which binds to it and has it follow changes only while the page is visible.
    /// </summary>
    public partial class GeneralPreferencesDataSource : DataSource
    {
        public GeneralPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
