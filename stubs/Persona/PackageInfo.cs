// Stands in for the native engine: the fonts and images that the engine lists for a document
// package. The package pages only hold, list and compare these; the stand-in lists none.
namespace Velmelia.Interop.Persona.Data
{
    public class PackageInfoFont
    {
    }

    public class PackageInfoImage
    {
    }
}
