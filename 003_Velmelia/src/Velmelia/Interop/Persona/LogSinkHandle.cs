/*
 * Holds one counted reference to a native AsyncLogSink and follows the same pattern as the
 * document and runner handles. Reset swaps pointers with a matching ReleaseRef and AddRef,
 * op_Assign fills the handle from a NativeLongRecord05 or empties it, and op_Implicit tells
 * whether a pointer is held.
 */
using System;
using Scripting;
using System.Runtime.InteropServices;
using Kernel;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
    internal class LogSinkHandle : System.IDisposable
    {
        private unsafe AsyncLogSink* m_ptr;

        ~LogSinkHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Example: a handle holding A that is reset to B releases A, stores B and adds a reference
        /// to B. Resetting to B again changes nothing, and Reset(null) then releases B and leaves
        /// the handle empty.
        /// </summary>
        private unsafe void Reset(AsyncLogSink* ptr)
        {
            AsyncLogSink* current = m_ptr;
            if ((nint)current != (nint)ptr)
            {
                if (current != null)
                {
                    Helpers.ReleaseRef((Countable*)(current));
                }
                m_ptr = ptr;
                if (ptr != null)
                {
                    Helpers.AddRef((Countable*)(ptr));
                }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool bSkipFinalizer)
        {
            // The flag is not read, so the finalizer also releases the held sink.
            Reset(null);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        public LogSinkHandle()
        {
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe LogSinkHandle op_Assign(NativeLongRecord05* ptr)
        {
            // A null result from the lookup empties the handle through Reset.
            Reset(Helpers.GetLogSink(ptr));
            System.GC.KeepAlive(this);
            return this;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe LogSinkHandle op_Assign(void* ptr)
        {
            // The argument is never read: any call empties the handle, which is how assigning null
            // is expressed.
            Reset(null);
            return this;
        }

        [System.Runtime.CompilerServices.SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Implicit()
        {
            byte __ret;
            // Gives the same result as m_ptr != null; the byte is only an intermediate value.
            if (m_ptr != null)
            {
                __ret = 1;
            }
            else
            {
                __ret = 0;
            }

            return (__ret != 0);
        }
    }
}
