// Stands in for the native engine: the engine's setting that shows rulers on text frames. The
// engine is not here; the stand-in keeps the value it is given.
namespace Velmelia.Interop.Persona.UserInterface
{
    internal static class ServifcationSettings
    {
        internal static bool FrameRulersEnabled { get; set; }
    }
}
