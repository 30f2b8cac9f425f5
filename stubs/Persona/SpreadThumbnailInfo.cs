// Stands in for the native engine: the thumbnail of a master spread that the engine renders for
// the page dialogs. The dialogs only hold and list these; the stand-in renders nothing.
namespace Velmelia.Interop.Persona.Data
{
    public class SpreadThumbnailInfo
    {
    }
}
