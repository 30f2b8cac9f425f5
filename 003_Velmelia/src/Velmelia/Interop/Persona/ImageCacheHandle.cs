/*
 * Holds at most one counted pointer to a native top-level image cache, starting out empty. Reset
 * is the single place the pointer changes: it releases the old pointer and adds a reference to the
 * new one. op_Assign with a NativeRecord62 pointer adopts whatever Module1.dxbh returns for it,
 * op_Assign with a void pointer empties the handle, and op_Implicit reports whether a pointer is
 * held. Dispose(bool) empties the handle whatever its argument.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// This handle pairs the calls the same way as the anchor handle: AddReference for each cache taken,
    /// Release for each one let go.
    /// </summary>
    internal class ImageCacheHandle : IDisposable
    {
        private unsafe Affinity.TopLevelImageCache* m_ptr;

        public ImageCacheHandle() {
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe Affinity.TopLevelImageCache* op_MemberSelection() { return m_ptr; }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe Velmelia.Interop.Persona.ImageCacheHandle op_Assign(Kernel.NativeRecord62* ptr) { Reset(Module1.dxbh(ptr)); System.GC.KeepAlive(this); return this; }

        /// <summary>
        /// The argument is never read, so even a non-null pointer empties the handle.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe Velmelia.Interop.Persona.ImageCacheHandle op_Assign(void* value) { Reset(null); return this; }

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool op_Implicit() { return this.m_ptr != null; }

        private unsafe void Reset(Affinity.TopLevelImageCache* ptr) {
            // Assigning the pointer already held leaves the count unchanged; otherwise the old
            // pointer is released before the new one is counted.
            if (this.m_ptr != ptr) {
                Affinity.TopLevelImageCache* local = this.m_ptr;
                if (local != null) { Module1.Release((Kernel.Countable*)local); }
                this.m_ptr = ptr;
                if (ptr != null) { Module1.AddReference((Kernel.Countable*)ptr); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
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
