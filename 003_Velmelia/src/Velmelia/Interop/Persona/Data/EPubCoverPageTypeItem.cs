namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One EPUB cover page type choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class EPubCoverPageTypeItem
    {
        private string m_title;
        private EPubCoverPageType m_value;

        public EPubCoverPageTypeItem(string title, EPubCoverPageType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual EPubCoverPageType Value
        {
            get { return m_value; }
        }
    }
}
