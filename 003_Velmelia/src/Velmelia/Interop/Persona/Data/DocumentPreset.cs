/*
 * Pairs a read-only label with a page type, both fixed at construction; the parameterless
 * constructor keeps the defaults "-" and PageType.Unknown.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class DocumentPreset
    {
        public DocumentPreset(string label, PageType pageType)
        {
            m_label = label;
            m_pageType = pageType;
        }
        
        public DocumentPreset()
        {
        }
        
        private string m_label = "-";

        private PageType m_pageType = PageType.Unknown;

        public string Label
        {
            get
            {
                return m_label;
            }
        }

        /// <summary>
        /// Returns false in this base class; only a subclass override can report true.
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                return false;
            }
        }

        public PageType Type
        {
            get
            {
                return m_pageType;
            }
        }
    }
}
