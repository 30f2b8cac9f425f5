/*
 * Keeps the state of a fill raster source: rotation, padding, raster format, a native fill-source
 * handle and a profile-set handle. It reports zero width and height. Disposal first clears both
 * native references and then disposes the base class. After that it disposes the profile-set
 * handle and then the fill-source handle. Each step sits in a finally, so an earlier throw does
 * not skip the later ones.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    using Data;
    
    unsafe class FillImageSource : RasterImageSource
    {
        double m_rotation;
        double m_padding;
        readonly FillSourceHandle m_source;
        RasterFormat m_format;
        readonly ProfileSetHandle m_profiles;
        
        unsafe void Reset()
        {
            // Both handles are given null, so their references are dropped and not replaced; the
            // fill source is cleared before the profiles.
            m_source.op_Assign(null);
            m_profiles.op_Assign(null);
            GC.KeepAlive(this);
        }
        
        public override double Width
        {
            get
            {
                return 0;
            }
        }
        
        public override double Height
        {
            get
            {
                return 0;
            }
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] Boolean disposing)
        {
            // On the non-disposing path only the native references are dropped, and the handle
            // objects themselves are not disposed.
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
                    // On the disposing path Reset still runs first, so both handles are already
                    // empty when their Dispose calls run.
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
                            m_profiles.Dispose();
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
