/*
 * Keeps one counted reference to a native layout provider. op_Assign takes a reference to the
 * provider made from a layout source, while assigning null, Dispose or the __Finalize helper give
 * it back, all through Reset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    internal class LayoutProviderHandle : IDisposable
    {
        unsafe Affinity.LayoutProvider* m_ptr;

        private unsafe void _DisposeUnmanaged()
        {
            Reset(default);
        }
        private unsafe void __Finalize()
        {
            Reset(default);
        }
        unsafe private void Reset(Affinity.LayoutProvider * ptr)
        {
            var orig = m_ptr;
            // Assigning the pointer already held does nothing, so its count is not dropped and
            // then taken again.
            if(orig != ptr)
            {
                if(orig != default)
                {
                    // The old pointer is released first; the new one gets its own AddRef, so the
                    // caller keeps whatever reference it already held.
                    LayoutProviderPtrInterop.Release((Kernel.Countable*)orig);
                }
                m_ptr = ptr;
                if(ptr != default)
                {
                    LayoutProviderPtrInterop.AddRef((Kernel.Countable*)ptr);
                }
                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Reset(default);
            }
            else
            {
                Reset(default);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public LayoutProviderHandle() { }

        public unsafe LayoutProviderHandle op_Assign(Kernel.NativeLayoutSource* ptr)
        {
            // The layout source is converted by ReinterpretLayoutProvider; returning this lets
            // calls be chained.
            Reset(LayoutProviderPtrInterop.ReinterpretLayoutProvider(ptr));
            GC.KeepAlive(this);

            return this;
        }
        public unsafe LayoutProviderHandle op_Assign(void* _nullptr)
        {
            Reset(default);

            return this;
        }
    }
}
