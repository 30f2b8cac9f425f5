/*
 * Owns one native object pointer, and the constructor rejects null. Every Reset path, including
 * assignment and both disposal branches, runs Module1.dtmz on the current object, frees it with an
 * 8-byte delete, then stores a replacement or null. Repeated Reset or Dispose calls on an emptied
 * handle do nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel;

namespace Velmelia.Interop.Persona
{
    internal class PointerHandle : IDisposable
    {
        private unsafe NativeObject* m_ptr;

        private void OnDestroy()
        {
            Reset();
        }

        private void OnFinalize()
        {
            Reset();
        }

        public unsafe PointerHandle(NativeObject* ptr)
        {
            this.m_ptr = ptr;
            if (ptr == null)
            {
                throw new ArgumentNullException("ptr");
            }
        }

        public unsafe NativeObject* GetReference()
        {
            return m_ptr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            int result;
            if (m_ptr == null)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return (byte)result != 0;
        }

        /// <summary>
        /// ptr must differ from the held pointer, since the old object is freed before ptr is
        /// stored.
        /// </summary>
        public unsafe void Reset(NativeObject* ptr)
        {
            NativeObject* current = m_ptr;
            if (current != null)
            {
                Module1.dtmz((NativeBase*)current);
                Module1.delete(current, 8uL);
            }
            m_ptr = ptr;
        }

        public unsafe void Reset()
        {
            NativeObject* ptr = m_ptr;
            if (ptr != null)
            {
                Module1.dtmz((NativeBase*)ptr);
                Module1.delete(ptr, 8uL);
            }
            // Clearing the field after the delete keeps a later Reset, Dispose or finalizer path
            // from freeing the same object twice.
            m_ptr = null;
        }

        [SpecialName]
        public unsafe PointerHandle op_Assign(void* value)
        {
            // Assigning any value empties the handle, releasing the owned object first, and
            // returns it.
            Reset();
            return this;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Reset();
                return;
            }
            Reset();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
