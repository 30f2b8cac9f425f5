/*
 * Holds a text and three flags for one cell paragraph. Every flag is marked for marshalling as a
 * single byte (U1), on the constructor parameters and on both property accessors, so interop
 * callers pass each one as one byte rather than the default four-byte Win32 BOOL.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class CellParagraphStyle
    {
        /// <summary>
        /// Stores the values as given, with no checks, so text may be null.
        /// </summary>
        public CellParagraphStyle(string text, [MarshalAs(UnmanagedType.U1)]bool hasIcon, [MarshalAs(UnmanagedType.U1)]bool isNew, [MarshalAs(UnmanagedType.U1)]bool isNone)
        {
            m_text = text;
            m_hasIcon = hasIcon;
            m_isNew = isNew;
            m_isNone = isNone;

        }

        public virtual string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }

        /// <summary>
        /// Setters here assign directly and raise no change notification, so bound views do not
        /// refresh on their own.
        /// </summary>
        public virtual bool HasIcon
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_hasIcon;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_hasIcon = value;
            }
        }

        public virtual bool IsNew
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isNew;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isNew = value;
            }
        }

        public virtual bool IsNone
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isNone;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isNone = value;
            }
        }

        #region Member Variables
        /// <summary>
        /// Backing fields, written only by the constructor and the property setters.
        /// </summary>
        string m_text;
        bool m_hasIcon;
        bool m_isNew;
        bool m_isNone;
        #endregion
    }

}
