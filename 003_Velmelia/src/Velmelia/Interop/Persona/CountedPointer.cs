/*
 * Holds a counted reference to one native object. The constructor and op_Assign take a
 * Kernel.NativeSource pointer, convert it with NativeMethods.AsNativeObject, and keep a reference
 * to it by calling AddRef. Reset, Dispose and op_Assign(void*) drop that reference with Release.
 * Reset is the one place after construction that swaps the stored pointer, so each non-null
 * pointer held carries exactly one AddRef made by this object.
 */
using System;
using Affinity;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Kernel;
using System.Runtime.ExceptionServices;
namespace Velmelia.Interop.Persona
{
    internal class CountedPointer : IDisposable
    {
        private unsafe Affinity.NativeObject* m_ptr;
        private unsafe void ReleaseOnDispose()
        {
            Reset(null);
        }
        private unsafe void ReleaseOnFinalize()
        {
            Reset(null);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            return m_ptr == null;
        }
        public unsafe Affinity.NativeObject* op_MemberSelection()
        {
            return m_ptr;
        }
        public unsafe CountedPointer op_Assign(Kernel.NativeSource* ptr)
        {
            Reset(NativeMethods.AsNativeObject(ptr));
            GC.KeepAlive(this);
            return this;
        }
        /// <summary>
        /// Whatever is passed, null or not, the stored pointer is cleared; value is never read.
        /// </summary>
        public unsafe CountedPointer op_Assign(void* value)
        {
            Reset(null);
            return this;
        }
        /// <summary>
        /// Releases the old pointer before storing the new one and adding a reference to it. If the
        /// pointer already held is assigned again, nothing happens, so its count is neither lowered
        /// nor raised.
        /// </summary>
        private unsafe void Reset(Affinity.NativeObject* ptr)
        {
            Affinity.NativeObject* previous = m_ptr;
            if (previous != ptr)
            {
                if (previous != null)
                {
                    NativeMethods.Release((Kernel.Countable*)previous);
                }
                m_ptr = ptr;
                if (ptr != null)
                {
                    NativeMethods.AddRef((Kernel.Countable*)ptr);
                }
                GC.KeepAlive(this);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Reset(null);
                return;
            }
            Reset(null);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        public unsafe CountedPointer(Kernel.NativeSource* ptr)
        {
            m_ptr = NativeMethods.AsNativeObject(ptr);
            Affinity.NativeObject* current = m_ptr;
            if (current != null)
            {
                NativeMethods.AddRef((Kernel.Countable*)current);
            }
            GC.KeepAlive(this);
        }
    }
}
