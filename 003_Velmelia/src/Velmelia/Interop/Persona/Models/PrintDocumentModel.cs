namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// The model of the document being printed, which the print dialog models build on.
    /// </summary>
    public class PrintDocumentModel
    {
    }
}
