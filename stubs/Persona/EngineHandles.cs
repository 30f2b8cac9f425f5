// Stands in for the native engine: managed handles on engine objects (a set of colour profiles, a
// node of the place tree). The engine is not here: a handle keeps the pointer it is given and
// counts no reference.
using System;

namespace Velmelia.Interop.Persona
{
    internal unsafe class ProfileSetHandle : IDisposable
    {
        private void* m_ptr;

        public ProfileSetHandle op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class PlaceTreeNode : IDisposable
    {
        private void* m_ptr;

        public PlaceTreeNode op_Assign(void* ptr)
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
