namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One choice of how fonts are embedded in a PDF of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class PdfEmbedFontsItem
    {
        private string m_title;
        private PdfEmbedFonts m_value;

        public PdfEmbedFontsItem(string title, PdfEmbedFonts value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual PdfEmbedFonts Value
        {
            get { return m_value; }
        }
    }
}
