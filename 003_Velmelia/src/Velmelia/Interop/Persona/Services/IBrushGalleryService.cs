using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Gives the brush gallery manager of each kind of brush.
    /// </summary>
    public interface IBrushGalleryService : IService
    {
        IBrushGalleryManager GetManager(BrushType type);
    }
}
