/*
 * A DocumentPreset left at the default label "-" and PageType.Unknown, whose IsValid stays false.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class SeparatorDocumentPreset : DocumentPreset
    {
        public SeparatorDocumentPreset()
        {
        }
    }
}
