namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One PDF compatibility choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class PdfCompatibilityItem
    {
        private string m_title;
        private PdfCompatibilityType m_value;

        public PdfCompatibilityItem(string title, PdfCompatibilityType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual PdfCompatibilityType Value
        {
            get { return m_value; }
        }
    }
}
