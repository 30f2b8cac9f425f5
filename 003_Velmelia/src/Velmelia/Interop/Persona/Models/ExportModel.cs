namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// The model behind the export dialog: what the user chose for the document's export.
    /// </summary>
    public class ExportModel : DialogModelBase
    {
    }
}
