// Stands in for the native engine: a colour held by the engine, with its hue, saturation and
// luminance. The engine is not here: the colour keeps what it is given and converts nothing, so
// its WPF colour and hue fill read as the default.
using System.Windows.Media;

namespace Velmelia.Interop.Persona.Data
{
    public class PersonaColour
    {
        private double m_component1;
        private double m_component2;
        private double m_component3;
        private double m_component4;
        private double m_alpha;
        private double m_noise;
        private double m_tint;
        private ColourSpace m_colourSpace;

        public double Hue { get; set; }

        public float Saturation { get; set; }

        public float Luminance { get; set; }

        public Color Colour
        {
            get { return default(Color); }
        }

        public object HueFill
        {
            get { return null; }
        }

        public static PersonaColour Make(double component1, double component2, double component3, double component4, double alpha, double noise, double tint, ColourSpace colourSpace)
        {
            PersonaColour colour = new PersonaColour();
            colour.m_component1 = component1;
            colour.m_component2 = component2;
            colour.m_component3 = component3;
            colour.m_component4 = component4;
            colour.m_alpha = alpha;
            colour.m_noise = noise;
            colour.m_tint = tint;
            colour.m_colourSpace = colourSpace;
            return colour;
        }

        public PersonaColour Clone()
        {
            return (PersonaColour)MemberwiseClone();
        }
    }
}
