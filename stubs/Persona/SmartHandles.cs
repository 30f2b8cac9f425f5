// Stands in for the native engine: the counted smart references that the reflected commands and
// context-bar items hold on engine objects (an operation, a bool or enum binding, a tool, a unit
// range). The engine is not here: a reference keeps the pointer it is given and counts nothing.
using System;

namespace Velmelia.Interop.Persona
{
    internal unsafe class SmartOperation : IDisposable
    {
        private void* m_ptr;

        public void* MemberSelection => m_ptr;

        public SmartOperation Assign(long ptr)
        {
            m_ptr = (void*)ptr;
            return this;
        }

        public static bool operator ==(SmartOperation smart, long ptr) => (smart is null ? 0L : (long)smart.m_ptr) == ptr;

        public static bool operator !=(SmartOperation smart, long ptr) => !(smart == ptr);

        public override bool Equals(object obj) => ReferenceEquals(this, obj);

        public override int GetHashCode() => ((IntPtr)m_ptr).GetHashCode();

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class SmartSmartBool : IDisposable
    {
        private void* m_ptr;

        public void* MemberSelection => m_ptr;

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class SmartSmartEnum : IDisposable
    {
        private void* m_ptr;

        public void* MemberSelection => m_ptr;

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class SmartTool : IDisposable
    {
        private void* m_ptr;

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class SmartWorkspaceUnitRange : IDisposable
    {
        private void* m_ptr;

        public SmartWorkspaceUnitRange Assign(long ptr)
        {
            m_ptr = (void*)ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class SmartTransientUnitRange : IDisposable
    {
        private void* m_ptr;

        public SmartTransientUnitRange Assign(long ptr)
        {
            m_ptr = (void*)ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }
}
