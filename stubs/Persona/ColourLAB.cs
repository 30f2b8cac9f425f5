// Stands in for the native engine: a colour that the engine holds in the LAB space. The stand-in
// converts nothing: it keeps the lightness and opponents that it is given and gives them back.
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Colours
{
    public class ColourLAB : Colour
    {
        private double m_l;
        private double m_a;
        private double m_b;

        public override ColourSpace ColourSpace
        {
            get { return ColourSpace.LAB; }
        }

        public new double GetL(ColourProfiles profiles)
        {
            return m_l;
        }

        public double GetA(ColourProfiles profiles)
        {
            return m_a;
        }

        public double GetB(ColourProfiles profiles)
        {
            return m_b;
        }

        public void SetL(double value)
        {
            m_l = value;
        }

        public void SetA(double value)
        {
            m_a = value;
        }

        public void SetB(double value)
        {
            m_b = value;
        }
    }
}
