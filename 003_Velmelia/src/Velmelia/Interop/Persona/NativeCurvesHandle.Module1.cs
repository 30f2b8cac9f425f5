/*
 * Owns at most one pointer to native Raster.CurvesSaturation.Params and frees it when the pointer
 * is replaced or the handle is disposed. Freeing passes the pointer to Module1.csoj and then to
 * Module1.delete with a size of 80, and op_Assign does this before taking the new pointer. Both
 * Dispose paths end in the same release.
 */
using System;

namespace Velmelia.Interop.Persona
{
    internal class NativeCurvesHandle : IDisposable
    {
        // Wrapped native pointer
        protected unsafe Raster.CurvesSaturation.Params* m_native;

        /// Constructors
        public NativeCurvesHandle()
        {}

        // Destructor body
        void Destroy()
        {
            ReleaseNative();
        }

        // Frees the wrapped native parameters
        unsafe void ReleaseNative()
        {
            Raster.CurvesSaturation.Params* native = m_native;
            if (native != null)
            {
                Module1.csoj(native);
                Module1.delete((void*)native, (ulong)80);
            }

            // Nulling the field makes a second release do nothing.
            m_native = null;
        }

        // Property Get
        public unsafe Raster.CurvesSaturation.Params* Get()
        {
            return m_native;
        }

        // Property IsNull
        public unsafe bool IsNull()
        {
            bool isNull;

            if (m_native == null)
            {
                isNull = true;
            }
            else
            {
                isNull = false;
            }

            return isNull;
        }

        // Method Assign
        public unsafe void op_Assign(Raster.CurvesSaturation.Params* ptr)
        {
            Raster.CurvesSaturation.Params* current = m_native;

            if (current != null)
            {
                Module1.csoj(current);
                Module1.delete((void*)current, (ulong)80);
            }

            // The handle takes over ptr; passing null just frees the current pointer and leaves
            // the handle empty.
            m_native = ptr;
        }

        /// Dispose implementation
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected
        virtual void Dispose(bool disposing)
        {
           if (disposing)
           {
               this.Destroy();
           }
           else
           {
               this.ReleaseNative();
           }
        }

        public
        void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

    }
}
