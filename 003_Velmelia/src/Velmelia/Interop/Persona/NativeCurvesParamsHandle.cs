/*
 * Owns at most one native Raster.Curves.Params block and releases it through Module1. Each way of
 * replacing or disposing the handle first runs DestructCurvesParams on the block it holds and then
 * deletes it with a size of 56. It then either copies a managed value into a fresh block or adopts
 * a caller's pointer. Get hands out the raw pointer without transferring ownership.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Velmelia.Win32;

namespace Velmelia.Interop.Persona
{
    internal class NativeCurvesParamsHandle : IDisposable
    {
        protected unsafe Raster.Curves.Params* m_native = null;

        public NativeCurvesParamsHandle() { }

        private unsafe void ReleaseNative()
        {
            Raster.Curves.Params* @native = m_native;
            
            if (@native != null)
            {
                Module1.DestructCurvesParams(@native);
                // Passes the same size, 56, that op_Assign gives to Module1.@new when allocating.
                Module1.delete((void*)@native, 56ul);
            }
            
            m_native = null;
        }

        public unsafe Raster.Curves.Params* Get()
        {
            return m_native;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            return (m_native == null);
        }

        public unsafe void op_Assign(ref Raster.Curves.Params source)
        {
            Raster.Curves.Params* @native = m_native;
            
            if (@native != null)
            {
                Module1.DestructCurvesParams(@native);
                Module1.delete((void*)@native, 56ul);
            }
            
            // Allocates after the old block is freed. If allocation returns null, the copy is
            // skipped and the handle is left null, so IsNull then returns true.
            Raster.Curves.Params* allocated = (Raster.Curves.Params*)Module1.@new(56ul);
            fixed (Raster.Curves.Params* ptr = &source)
            {
                m_native = (allocated != null) ? Module1.CopyConstructCurvesParams(allocated, ptr) : null;
            }
        }

        /// <summary>
        /// Adopts ptr as is, without copying, so the handle later destructs and deletes it. The
        /// caller must no longer free it separately.
        /// </summary>
        public unsafe void op_Assign(Raster.Curves.Params* ptr)
        {
            Raster.Curves.Params* @native = m_native;
            
            if (@native != null)
            {
                Module1.DestructCurvesParams(@native);
                Module1.delete((void*)@native, 56ul);
            }
            
            m_native = ptr;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Releases the block whether disposing is true or false, and leaves m_native null, so
            // a second Dispose does nothing.
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps this object reachable until Dispose has finished, so it is not collected
            // partway through the call.
            GC.KeepAlive(this);
        }
    }
}
