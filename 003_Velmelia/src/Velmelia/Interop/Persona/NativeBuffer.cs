/*
 * Holds a pointer to a native pack identifier and frees it via NativeModule.Delete with a 16-byte
 * size on dispose, then nulls the pointer so Get returns null afterwards.
 */
using System;


namespace Velmelia.Interop.Persona
{
    internal class NativeBuffer : IDisposable
    {
        protected unsafe NativePackUid* m_native;

        public NativeBuffer()
        {
        }

        private unsafe void Release()
        {
            NativeModule.Delete( (void*)m_native, 16UL );
            m_native = null;
        }

        public unsafe NativePackUid* Get()
        {
            return m_native;
        }

        protected virtual void Dispose( bool disposing )
        {
            Release();
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
    }
}
