/*
 * Pairs a name with a page type, both set by the constructor and read back through getter-only
 * properties.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class PageTypePreset
    {
        /// <summary>
        /// These fields are public, so callers can still change them after construction even though
        /// the properties are read-only.
        /// </summary>
        public string m_strName;
        public PageType m_pageType;

        public PageTypePreset(string strName, PageType pageType)
        {
            this.m_strName = strName;
            this.m_pageType = pageType;
        }

        public string Name
        {
            get
            {
                return this.m_strName;
            }
        }

        public PageType Type
        {
            get
            {
                return this.m_pageType;
            }
        }
    }
}
