// Stands in for the native engine: the items of the appearance page, each a fill or a stroke of
// the selection as the engine lists it, one of each kind being the current one. The engine is not
// here: it lists no item, so none is made.

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The kinds of the items of the appearance page; each names the template that shows it.
    /// </summary>
    public enum AppearanceItemType
    {
        Fill,
        Stroke
    }

    /// <summary>
    /// One fill or stroke of the selection, as the engine lists it.
    /// </summary>
    public class AppearanceItem
    {
        private readonly AppearanceItemType m_itemType;
        private readonly bool m_isCurrent;

        public AppearanceItem(AppearanceItemType itemType, bool isCurrent)
        {
            m_itemType = itemType;
            m_isCurrent = isCurrent;
        }

        public AppearanceItemType ItemType
        {
            get { return m_itemType; }
        }

        public bool IsCurrent
        {
            get { return m_isCurrent; }
        }
    }
}
