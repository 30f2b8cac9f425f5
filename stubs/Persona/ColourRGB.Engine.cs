// Stands in for the native engine: the unbounded (32-bit) components of an RGB colour, which the
// engine gives through the colour profiles. The stand-in has no colour management, so it gives
// each component as it holds it, scaled by the colour's intensity.
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Colours
{
    public partial class ColourRGB
    {
        public double GetRUF(ColourProfiles profiles)
        {
            return m_modifiedR * m_intensity;
        }

        public double GetGUF(ColourProfiles profiles)
        {
            return m_modifiedG * m_intensity;
        }

        public double GetBUF(ColourProfiles profiles)
        {
            return m_modifiedB * m_intensity;
        }
    }
}
