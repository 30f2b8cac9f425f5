/*
 * Holds the settings for an arrow-head raster source (style, colour, grey component, format)
 * together with a native profile-set handle, and releases that handle when disposed. Changing the
 * colour invalidates the inherited buffer cache, so the next render does not reuse the old pixels.
 * Width and Height always report zero.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    using Data;
    
    public class ArrowHeadSource : RasterImageSource
    {
        Boolean m_tail;
        Int32 m_greyComponent;
        Renderer.ArrowHeadStyle m_style;
        /// <summary>
        /// Boxed as System.ValueType, so any struct can be stored; the property below exposes it
        /// unchanged.
        /// </summary>
        System.ValueType m_colour;
        RasterFormat m_format;
        readonly ProfileSetHandle m_profiles;

        unsafe void Reset()
        {
            // Assigning null drops the profile-set reference; KeepAlive keeps this object
            // reachable until that native release has returned.
            m_profiles.op_Assign(null);
            System.GC.KeepAlive(this);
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
        public System.ValueType Colour
        {
            get
            {
                return m_colour;
            }
            
            set
            {
                // There is no equality check, so assigning the same colour still invalidates the
                // cache.
                m_colour = value;
                InvalidateBufferCache();
            }
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected unsafe override void Dispose([MarshalAs(UnmanagedType.I1)] Boolean disposing)
        {
            // Non-disposing path: only the reference is dropped, and base.Dispose(false) runs even
            // if Reset throws.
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
                    // Disposing path: clear the reference, dispose the base class, then dispose
                    // the handle object. The nested finally blocks make each later step run even
                    // when an earlier one throws.
                    m_profiles.op_Assign(null);
                    GC.KeepAlive(this);
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_profiles.Dispose();
                    }
                }
            }
        }
    }
}
