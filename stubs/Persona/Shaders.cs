// Stands in for the native engine: the compiled pixel shaders that the engine library carries and
// hands out as streams. The stand-in carries no shader, so each stream is absent.
using System.IO;

namespace Velmelia.Interop.Persona
{
    public static class Shaders
    {
        public static Stream GetDesaturationStream()
        {
            return null;
        }

        public static Stream GetGreyscaleStream()
        {
            return null;
        }

        public static Stream GetMonochromaticStream()
        {
            return null;
        }
    }
}
