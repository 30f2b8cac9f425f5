/*
 * Holds three sort options for a table as plain flags: case sensitivity, whether headers are
 * included, and whether numbers are treated as text. Each flag raises a property-change
 * notification only when its value actually changes.
 */
using System.Runtime.InteropServices;


namespace Velmelia.Interop.Persona.Data
{
    public partial class TableSortOptionsDataSource : DataSource
    {
        protected bool m_isCaseSensitive;
        protected bool m_isIncludeHeaders;
        protected bool m_isTreatNumbersAsText;
        
        public virtual bool IsCaseSensitive 
        { 
            // The U1 attributes give the flag a one-byte representation whenever it is marshalled.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isCaseSensitive; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Assigning the current value is a no-op, so a binding that writes back the same
                // value causes no extra notification.
                if (m_isCaseSensitive != value)
                {
                    m_isCaseSensitive = value;
                    OnPropertyChanged("IsCaseSensitive");
                }
            }
        }
        
        public virtual bool IsIncludeHeaders 
        { 
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isIncludeHeaders; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isIncludeHeaders != value)
                {
                    m_isIncludeHeaders = value;
                    OnPropertyChanged("IsIncludeHeaders");
                }
            }
        }
        
        public virtual bool IsTreatNumbersAsText 
        { 
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isTreatNumbersAsText; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isTreatNumbersAsText != value)
                {
                    m_isTreatNumbersAsText = value;
                    OnPropertyChanged("IsTreatNumbersAsText");
                }
            }
        }
    }
}
