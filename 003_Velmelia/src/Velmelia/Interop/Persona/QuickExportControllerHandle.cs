/*
 * Wraps a raw Affinity.QuickExportController pointer for managed callers. GetPointer and
 * op_MemberSelection both return the stored pointer unchanged, and op_Implicit reports whether it
 * is non-null. op_Assign, Dispose and both release helpers all call Reset with null.
 * QuickExportDataSource tests op_Implicit before forwarding option values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    internal partial class QuickExportControllerHandle : IDisposable
    {
        private unsafe Affinity.QuickExportController* m_ptr;

        private unsafe void ReleaseOnDispose()
        {
            Reset((Affinity.QuickExportController*)(void*)null);
        }

        private unsafe void ReleaseOnFinalize()
        {
            Reset((Affinity.QuickExportController*)(void*)null);
        }

        public unsafe Affinity.QuickExportController* GetPointer()
        {
            return m_ptr;
        }

        [SpecialName]
        public unsafe Affinity.QuickExportController* op_MemberSelection()
        {
            return m_ptr;
        }

        [SpecialName]
        public unsafe QuickExportControllerHandle op_Assign(void* nullValue)
        {
            Reset((Affinity.QuickExportController*)(void*)null);
            return this;
        }

        [SpecialName]
        [return:MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Implicit()
        {
            return m_ptr != null ? true : false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Reset((Affinity.QuickExportController*)(void*)null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
