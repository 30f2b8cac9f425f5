namespace Velmelia.Interop.Persona.Colours
{
    public partial class ColourHSL
    {
        /// <summary>
        /// A colour of the given hue, saturation, luminance and alpha, each from 0 to 1; no
        /// component counts as edited yet.
        /// </summary>
        public ColourHSL(double hue, double saturation, double luminance, double alpha)
        {
            m_modifiedH = hue;
            m_modifiedS = saturation;
            m_modifiedL = luminance;
            Alpha = alpha;
        }
    }
}
