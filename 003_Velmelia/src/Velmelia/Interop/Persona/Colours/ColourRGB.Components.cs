namespace Velmelia.Interop.Persona.Colours
{
    public partial class ColourRGB
    {
        /// <summary>
        /// A colour of the given red, green, blue and alpha, each from 0 to 1; no component counts
        /// as edited yet.
        /// </summary>
        public ColourRGB(double r, double g, double b, double a)
        {
            m_modifiedR = r;
            m_modifiedG = g;
            m_modifiedB = b;
            Alpha = a;
        }

        /// <summary>
        /// A 32-bit colour: red, green and blue from 0 to 1 scaled by the intensity, so an
        /// intensity of 2 is one stop brighter than 1.
        /// </summary>
        public ColourRGB(double r, double g, double b, double a, double intensity)
            : this(r, g, b, a)
        {
            m_intensity = intensity;
        }

        /// <summary>
        /// The factor that scales the components of a 32-bit colour; 1 unless given.
        /// </summary>
        public double Intensity
        {
            get { return m_intensity; }
        }

        public double GetIntensity()
        {
            return m_intensity;
        }

        private double m_intensity = 1.0;
    }
}
