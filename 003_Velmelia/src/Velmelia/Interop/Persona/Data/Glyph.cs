namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One glyph of the font shown on the glyphs page.
    /// </summary>
    public class Glyph
    {
        private readonly int m_index;

        public Glyph(int index)
        {
            m_index = index;
        }

        /// <summary>
        /// The glyph's place in the page's list of glyphs.
        /// </summary>
        public int Index
        {
            get { return m_index; }
        }
    }
}
