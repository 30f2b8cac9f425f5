// Stands in for the native engine: the managed handle on a native document command. The engine
// is not here: the handle keeps the value it is given and runs nothing.
using System;

namespace Velmelia.Interop.Persona
{
    internal class DocumentCommand : IDisposable
    {
        private long m_handle;

        public DocumentCommand op_Assign(long handle)
        {
            m_handle = handle;
            return this;
        }

        public void Dispose()
        {
            m_handle = 0L;
        }
    }
}
