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
    }
}
