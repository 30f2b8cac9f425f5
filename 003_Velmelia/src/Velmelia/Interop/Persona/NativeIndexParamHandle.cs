/*
 * Follows the same ownership pattern as the boolean handle, but for NativeIndexParamData. A
 * 16-byte block is allocated, initialised from the source through Module1.gbhe and exposed by Get.
 * On disposal it is passed to Module1.dtfh and freed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    internal class NativeIndexParamHandle : IDisposable
    {
        protected unsafe NativeLayouts.NativeIndexParamData* m_native;

        public unsafe NativeIndexParamHandle(NativeLayouts.NativeIndexParamData* source)
        {
            NativeLayouts.NativeIndexParamData* native;
            // This size must match the 16 bytes passed to delete in Release.
            NativeLayouts.NativeIndexParamData* memory = (NativeLayouts.NativeIndexParamData*)Module1.@new(16ul);
            if (memory != null)
            {
                native = Module1.gbhe(memory, source);
            }
            else
            {
                native = null;
            }
            // A failed allocation leaves m_native null, so callers of Get must allow for null.
            m_native = native;
        }

        private unsafe void Release()
        {
            NativeLayouts.NativeIndexParamData* native = m_native;
            if (native != null)
            {
                Module1.dtfh(native);
                Module1.delete((void*)native, 16ul);
            }
            // Nulling the field makes Release idempotent and leaves Get returning null after
            // disposal.
            m_native = null;
        }

        public unsafe NativeLayouts.NativeIndexParamData* Get()
        {
            return m_native;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Runs for both values of disposing.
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
