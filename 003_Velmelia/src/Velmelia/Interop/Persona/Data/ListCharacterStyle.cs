/*
 * Holds a piece of text and three independent flags, all set together in the constructor and each
 * exposed through a virtual property that reads or writes its field directly.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class ListCharacterStyle
    {
        //---------------------------------------------------------------------
        public ListCharacterStyle(
            string text,
            bool hasIcon,
            bool isNew,
            bool isNone
            )
        {
            m_text = text;
            m_hasIcon = hasIcon;
            m_isNew = isNew;
            m_isNone = isNone;
        }
        /// <summary>
        /// Setters store the value as given, null text included, and raise no change notification.
        /// </summary>
        public virtual string Text { get { return m_text; } set { m_text = value; } }
        public virtual bool HasIcon { get { return m_hasIcon; } set { m_hasIcon = value; } }
        public virtual bool IsNew { get { return m_isNew; } set { m_isNew = value; } }
        public virtual bool IsNone { get { return m_isNone; } set { m_isNone = value; } }
        //---------------------------------------------------------------------
        string m_text;
        /// <summary>
        /// No rule ties these flags together, so IsNew and IsNone may both be true at once.
        /// </summary>
        bool m_hasIcon;
        bool m_isNew;
        bool m_isNone;
        //---------------------------------------------------------------------
    }
}
