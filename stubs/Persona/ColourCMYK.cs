// Stands in for the native engine: a colour that the engine holds in the CMYK space. The stand-in
// converts nothing: it keeps the inks that it is given and gives them back.
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Colours
{
    public class ColourCMYK : Colour
    {
        private double m_c;
        private double m_m;
        private double m_y;
        private double m_k;

        public override ColourSpace ColourSpace
        {
            get { return ColourSpace.CMYK; }
        }

        public double GetC(ColourProfiles profiles)
        {
            return m_c;
        }

        public double GetM(ColourProfiles profiles)
        {
            return m_m;
        }

        public double GetY(ColourProfiles profiles)
        {
            return m_y;
        }

        public double GetK(ColourProfiles profiles)
        {
            return m_k;
        }

        public void SetC(double value)
        {
            m_c = value;
        }

        public void SetM(double value)
        {
            m_m = value;
        }

        public void SetY(double value)
        {
            m_y = value;
        }

        public void SetK(double value)
        {
            m_k = value;
        }
    }
}
