namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One EPUB cover page choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class EPUBCoverPageItem
    {
        private string m_title;
        private EPUBCoverPage m_value;

        public EPUBCoverPageItem(string title, EPUBCoverPage value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual EPUBCoverPage Value
        {
            get { return m_value; }
        }
    }
}
