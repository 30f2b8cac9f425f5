/*
 * Immutable record of an adapter's name and whether its creation succeeded. Both values are set
 * once in the constructor and exposed through virtual getters.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
	public class ManagedAdapterResult
    {
        private string m_adapterName;
        private bool m_creationSuccess;

        // Constructor:
        //
        public ManagedAdapterResult(string adapterName, [MarshalAs(UnmanagedType.U1)] bool creationSuccess)
        {
            m_adapterName = adapterName;
            m_creationSuccess = creationSuccess;
        }

        // Properties
        //
        public virtual string AdapterName
        {
            get
            {
                return m_adapterName;
            }
        }

        public virtual bool CreationSuccess
        {
            // U1 marshals the bool as a single byte, zero for false and nonzero for true, rather
            // than the default four-byte Win32 BOOL; the constructor parameter uses the same
            // setting.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_creationSuccess;
            }
        }
	}
}
