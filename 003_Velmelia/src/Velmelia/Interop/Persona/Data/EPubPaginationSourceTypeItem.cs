namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One EPUB pagination source choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class EPubPaginationSourceTypeItem
    {
        private string m_title;
        private EPubPaginationSourceType m_value;

        public EPubPaginationSourceTypeItem(string title, EPubPaginationSourceType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual EPubPaginationSourceType Value
        {
            get { return m_value; }
        }
    }
}
