/*
 * Owns a 16-byte native block built from a source block. The constructor allocates the block and
 * initialises it through Module1, and Get hands out the raw pointer. Dispose tears the block down
 * with Module1.dtfj and frees its memory, after which Get returns null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    internal class NativeBoolParamHandle : IDisposable
    {
        protected unsafe NativeLayouts.NativeBlock16* m_native;

        public unsafe NativeBoolParamHandle(NativeLayouts.NativeBlock16* source)
        {
            NativeLayouts.NativeBlock16* native;
            NativeLayouts.NativeBlock16* memory = (NativeLayouts.NativeBlock16*)Module1.@new(16ul);
            if (memory != null)
            {
                // gbhf receives both the new memory and the source, and its returned pointer is
                // what gets stored; if allocation returned null, m_native stays null.
                native = Module1.gbhf(memory, source);
            }
            else
            {
                native = null;
            }
            m_native = native;
        }

        private unsafe void Release()
        {
            NativeLayouts.NativeBlock16* native = m_native;
            if (native != null)
            {
                Module1.dtfj(native);
                // Frees the same 16 bytes that the constructor allocated.
                Module1.delete((void*)native, 16ul);
            }
            // Clearing the pointer makes a repeated Release, and so a repeated Dispose, a no-op.
            m_native = null;
        }

        public unsafe NativeLayouts.NativeBlock16* Get()
        {
            return m_native;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag is ignored, so both paths free the native block.
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
