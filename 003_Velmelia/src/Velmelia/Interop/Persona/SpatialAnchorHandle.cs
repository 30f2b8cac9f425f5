using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// This handle holds one native anchor pointer. Each pointer it takes gets a Module1.AddReference call
    /// and each one it lets go gets a Module1.Release call, so the calls stay paired over its
    /// lifetime.
    /// </summary>
    internal class SpatialAnchorHandle : IDisposable
    {
        private unsafe ReflectedSpatialAnchor* m_ptr;

        public unsafe SpatialAnchorHandle(Kernel.NativeAnchorRef* ptr) {
            // The pointer from Module1.dwyt may be null; then nothing is taken and IsNull returns
            // true.
            m_ptr = Module1.dwyt(ptr); if (this.m_ptr != null) { Module1.AddReference((Kernel.Countable*)this.m_ptr); }
            System.GC.KeepAlive(this);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsNull() { return this.m_ptr == null; }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe ReflectedSpatialAnchor* op_MemberSelection() { return m_ptr; }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe Velmelia.Interop.Persona.SpatialAnchorHandle op_Assign(Kernel.NativeAnchorRef* ptr) { Reset(Module1.dwyt(ptr)); System.GC.KeepAlive(this); return this; }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe Velmelia.Interop.Persona.SpatialAnchorHandle op_Assign(void* value) { Reset(null); return this; }

        private unsafe void Reset(ReflectedSpatialAnchor* ptr) {
            // Assigning the pointer already held does nothing. Without this check Release would run
            // on it before AddReference, which could release it before it is taken again.
            if (this.m_ptr != ptr) {
                ReflectedSpatialAnchor* local = this.m_ptr;
                if (local != null) { Module1.Release((Kernel.Countable*)local); }
                this.m_ptr = ptr;
                if (ptr != null) { Module1.AddReference((Kernel.Countable*)ptr); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // Both paths only clear the pointer, and a second Reset(null) finds nothing to
                // release, so Dispose may run more than once.
                Reset(null);
            }
            else {
                Reset(null);
            }
        }

        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
