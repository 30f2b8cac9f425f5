
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the document details panel, which binds to it and has it follow the document only
    /// while the panel is visible.
    /// </summary>
    public partial class DocumentDetailsDataSource : DataSource
    {
        public DocumentDetailsDataSource()
        {
        }
    }
}
