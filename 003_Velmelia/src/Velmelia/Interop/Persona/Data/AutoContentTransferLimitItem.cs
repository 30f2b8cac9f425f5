/*
 * Holds a fixed title and megabyte value for one auto content transfer limit; both are set once in
 * the constructor and only read afterwards through virtual properties.
 */
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The limit item of AutoContentTransfer.
    /// </summary>
    public class AutoContentTransferLimitItem
    {
        private string m_title;
        private uint m_valueMB;

        public AutoContentTransferLimitItem(string title, int valueMB)
        {
            this.m_title = title;
            // This cast does no range check, so in an unchecked context a negative input wraps,
            // e.g. -1 becomes 4294967295.
            this.m_valueMB = (uint)valueMB;
        }

        public virtual string Title
        {
            get
            {
                return m_title;
            }
        }

        public virtual uint ValueMB
        {
            get
            {
                return m_valueMB;
            }
        }
    }
}
