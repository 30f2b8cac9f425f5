/*
 * Owns one native callback-helper pointer: op_Assign hands it in, and Dispose or the __Finalize
 * helper give it back through one release path that calls Release, deletes the object and nulls
 * the field, so later calls find nothing to free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    // Encapsulates a ptr to a native 'UIControllerCallbackHelper' object, disposing it when released.
	class CallbackHelperHandle : IDisposable
    {
        unsafe protected UIControllerCallbackHelper* m_native;

        void __Finalize()
        {
            _DisposeUnmanaged();
        }

        private unsafe void _DisposeUnmanaged()
        {
            var ptr = m_native;
            if (ptr != null)
            {
                UIControllerCallbackHelperUtils.Release(ptr);
                UIControllerCallbackHelperPtrHelpers.delete(ptr, 16);
            }
            // Clearing the field makes a second release do nothing instead of freeing the same
            // object twice.
            m_native = default(UIControllerCallbackHelper*);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                _DisposeUnmanaged();
            }
            else
            {
                _DisposeUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public CallbackHelperHandle() { }

        public unsafe void op_Assign(UIControllerCallbackHelper* ptr)
        {
            // A pointer already held is released before the new one is stored, so the handle owns
            // at most one native object at a time.
            var old = m_native;
            if (old != default)
            {
                _DisposeUnmanaged();
            }

            m_native = ptr;
        }
    }
}
