/*
 * Wraps a PointerHandle for a native object and exposes it as a ProceduralTextureEquation pointer
 * through Module1.dtni. Its inequality check is true only when the handle holds a pointer and
 * Module1.dtop returns true for it with 0. Disposal releases the object through
 * PointerHandle.Reset. The GC.KeepAlive calls keep this wrapper reachable until each native call
 * returns, so a finalizer cannot release the pointer mid-call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel;

namespace Velmelia.Interop.Persona
{
    internal class EquationHandle : IDisposable
    {
        private readonly PointerHandle m_ptr;

        private void OnDestroy()
        {
            m_ptr.Reset();
            GC.KeepAlive(this);
        }

        private void OnFinalize()
        {
            m_ptr.Reset();
            GC.KeepAlive(this);
        }

        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Inequality(void* value)
        {
            int result;
            if (!m_ptr.IsNull() && Module1.dtop(m_ptr.GetReference(), 0L))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            GC.KeepAlive(this);
            return (byte)result != 0;
        }

        [SpecialName]
        public unsafe ProceduralTextureEquation* op_MemberSelection()
        {
            ProceduralTextureEquation* result = Module1.dtni(m_ptr.GetReference());
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Reset nulls the inner pointer, so the Dispose in the finally block finds
                    // nothing left to free and cannot delete it twice.
                    m_ptr.Reset();
                    GC.KeepAlive(this);
                    return;
                }
                finally
                {
                    m_ptr.Dispose();
                }
            }
            OnFinalize();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
