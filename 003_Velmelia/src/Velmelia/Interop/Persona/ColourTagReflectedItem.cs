/*
 * Holds a tag colour and the brush used to fill it, on top of the behaviour inherited from
 * BooleanReflectedItem, and exposes both read-only.
 */
namespace Velmelia.Interop.Persona
{
    using Velmelia.Interop.Persona.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Media;

    public class ColourTagReflectedItem : BooleanReflectedItem
    {
        public TagColours Colour
        {
            get
            {
                return this.m_colour;
            }
        }

        /// <summary>
        /// Returns the stored SolidColorBrush typed as the general Brush.
        /// </summary>
        public Brush Fill
        {
            get
            {
                return this.m_fill;
            }
        }
        private TagColours m_colour;
        private SolidColorBrush m_fill;
    }
}
