namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the section manager dialog, which lists the document's sections and edits the one chosen. Its controls are the reflected
    /// items that the engine lays out for it; it finds its services through the application.
    /// </summary>
    public partial class SectionManagerDataSource : DialogDataSourceWithReflection
    {
        public SectionManagerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
        }
    }
}
