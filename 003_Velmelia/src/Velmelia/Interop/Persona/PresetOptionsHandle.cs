/*
 * Handle for a native DocumentPresetOptions pointer. op_Assign converts a native preset-options
 * pointer and passes it to Reset; the void* overload ignores its argument and passes null.
 * op_MemberSelection returns the raw pointer, and Dispose also passes null to Reset.
 */
using System;

namespace Velmelia.Interop.Persona
{
    internal partial class PresetOptionsHandle : IDisposable
    {
        private unsafe DocumentPresetOptions* m_ptr;

        public unsafe DocumentPresetOptions* op_MemberSelection()
        {
            return m_ptr;
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            Reset(null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public PresetOptionsHandle()
        {
        }

        public unsafe PresetOptionsHandle op_Assign(Kernel.PresetOptionsNative* ptr)
        {
            Reset(DocumentPresetOptions.FromNative(ptr));
            GC.KeepAlive(this);
            return this;
        }

        public unsafe PresetOptionsHandle op_Assign(void* ptr)
        {
            Reset(null);
            return this;
        }
    }
}
