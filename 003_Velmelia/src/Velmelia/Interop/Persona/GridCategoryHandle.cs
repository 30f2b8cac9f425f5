/*
 * Reference-counted wrapper around a native grid URL category pointer. The constructor converts a
 * native grid category pointer and takes one reference on the result. Reset swaps the held
 * pointer, releasing the old reference and taking one on the new pointer, and does nothing when
 * the pointer is unchanged. Both disposal paths reset to null, which releases the held reference.
 */
using System;

namespace Velmelia.Interop.Persona
{
    internal class GridCategoryHandle : IDisposable
    {
        private unsafe Affinity.NewDocumentGridURLCategory* m_ptr;

        private unsafe void Reset(Affinity.NewDocumentGridURLCategory* ptr)
        {
            var oldPtr = m_ptr;
            if (oldPtr != ptr)
            {
                if (null != oldPtr)
                {
                    // The equality check above ensures a pointer is never released when it is
                    // being reassigned to itself.
                    Affinity.NewDocumentGridURLCategory.Dereference((Kernel.Countable*)oldPtr);
                }

                m_ptr = ptr;
                if (null != ptr)
                {
                    Affinity.NewDocumentGridURLCategory.Reference((Kernel.Countable*)ptr);
                }

                GC.KeepAlive(this);
            }
        }

        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Reset(null);
            }
            else
            {
                Reset(null);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public unsafe GridCategoryHandle(Kernel.GridCategoryNative* ptr)
        {
            m_ptr = Affinity.NewDocumentGridURLCategory.FromNative(ptr);
            var temp = m_ptr;
            // The conversion may yield null, in which case no reference is taken.
            if (null != temp)
            {
                Affinity.NewDocumentGridURLCategory.Reference((Kernel.Countable*)temp);
            }

            GC.KeepAlive(this);
        }
    }
}
