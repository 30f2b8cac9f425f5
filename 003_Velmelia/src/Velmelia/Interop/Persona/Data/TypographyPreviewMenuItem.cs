/*
 * Preview menu item that stores a tag, an index, a width and a height, all passed to its
 * constructor.
 */
namespace Velmelia.Interop.Persona.Data
{
    internal class TypographyPreviewMenuItem : PreviewMenuItem
    {
        private uint m_tag;
        private int m_width;
        private int m_height;
        private int m_idx;

        public TypographyPreviewMenuItem(uint tag, int idx, int width, int height)
        {
            m_tag = tag;
            m_width = width;
            m_height = height;
            m_idx = idx;
        }

    }
}
