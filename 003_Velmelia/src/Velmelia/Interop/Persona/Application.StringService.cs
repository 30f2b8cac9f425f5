using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The application answers for strings itself (GetString), so the values providers can take it
    /// as their string service.
    /// </summary>
    public abstract partial class Application : IStringService
    {
    }
}
