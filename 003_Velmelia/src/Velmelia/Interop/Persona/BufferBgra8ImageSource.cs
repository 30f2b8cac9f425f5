/*
 * A raster image source backed by a native BGRA8 image buffer and its colour profile. Width and
 * Height ask the native module for the size of the buffer the handle currently points at, passing
 * 0 as the second argument. Disposal runs Reset first to drop both native references. It then
 * disposes the base class, the profile handle and finally the buffer handle.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    using Data;
    
    unsafe class BufferBgra8ImageSource : RasterImageSource
    {
        readonly ImageBufferHandle m_source;
        readonly ProfileHandle m_sourceProfile;
        
        unsafe void Reset()
        {
            m_source.op_Assign(null);
            // The profile handle is emptied through its own Reset, while the buffer handle takes
            // op_Assign(null).
            m_sourceProfile.Reset();
            GC.KeepAlive(this);
        }
        
        public override unsafe double Width
        {
            get
            {
                // Reads through the raw native pointer. KeepAlive stops a finalizer from running
                // Reset and clearing m_source while the native call is still in progress.
                var _return = Velmelia.Interop.PersonaModule.BufferBgra8ImageSource_get_Width(m_source.op_MemberSelection(), 0);
                GC.KeepAlive(this);
                return _return;
            }
        }
        
        public override unsafe double Height
        {
            get
            {
                var _return = Velmelia.Interop.PersonaModule.BufferBgra8ImageSource_get_Height(m_source.op_MemberSelection(), 0);
                GC.KeepAlive(this);
                return _return;
            }
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] Boolean disposing)
        {
            if (!disposing)
            {
                try
                {
                    this.Reset();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            else
            {
                try
                {
                    // Order is Reset, base, profile, buffer. Each step sits in a finally of the
                    // one before, so a throw does not skip the cleanup that follows.
                    this.Reset();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_sourceProfile.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_source.Dispose();
                            }
                            finally {}
                        }
                    }
                }
            }
        }
    }
}
