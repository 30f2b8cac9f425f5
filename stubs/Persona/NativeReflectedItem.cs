// Stands in for the native engine: the counted reference that a reflected item holds on the
// engine's item. The engine is not here: the reference keeps the pointer it is given and counts
// nothing.
using System;

namespace Velmelia.Interop.Persona
{
    public unsafe class NativeReflectedItem : IDisposable
    {
        private void* m_ptr;

        public NativeReflectedItem op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }
}
