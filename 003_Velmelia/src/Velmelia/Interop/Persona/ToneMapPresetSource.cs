/*
 * Two handle classes wrap native tone-map tool and tone-map preset pointers, and a raster image
 * source holds one of each. For each handle, both op_Assign(void*) and Dispose go through
 * Reset(null), so either one empties it. The source returns its cached width and height only after
 * ValidateSize has run. On disposal the source clears both handles and disposes the base class. It
 * then disposes the preset handle before the tool handle.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    unsafe partial class ToneMapToolHandle : IDisposable
    {
        ToneMapTool* m_ptr;
        
        /// <summary>
        /// Returns the raw pointer, which is only usable while the handle keeps its current
        /// assignment.
        /// </summary>
        public ToneMapTool* op_MemberSelection()
        {
            return m_ptr;
        }
        
        /// <summary>
        /// The argument is never read: every call empties the handle, whatever pointer is passed.
        /// </summary>
        public ToneMapToolHandle op_Assign(void* ptr)
        {
            Reset(null);
            return this;
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] Boolean disposing)
        {
            // Disposing and non-disposing calls do the same thing here.
            Reset(null);
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    
    unsafe partial class ToneMapPresetHandle : IDisposable
    {
        ToneMapPreset* m_ptr;
        
        public ToneMapPresetHandle op_Assign(void* ptr)
        {
            // As with the tool handle, the pointer argument is ignored and the handle is always
            // emptied.
            Reset(null);
            return this;
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] Boolean disposing)
        {
            Reset(null);
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    
    partial class ToneMapPresetSource : RasterImageSource
    {
        readonly ToneMapToolHandle m_tool;
        readonly ToneMapPresetHandle m_preset;
        /// <summary>
        /// Cached size; Width and Height each call ValidateSize before reading these fields.
        /// </summary>
        double m_width;
        double m_height;
        Boolean m_sizeIsValid;
        
        unsafe void Reset()
        {
            // Here the tool is cleared before the preset, but Dispose(true) disposes the preset
            // handle before the tool handle.
            m_tool.op_Assign(null);
            m_preset.op_Assign(null);
            GC.KeepAlive(this);
        }
        
        public override double Width
        {
            get
            {
                ValidateSize();
                return m_width;
            }
        }
        
        public override double Height
        {
            get
            {
                ValidateSize();
                return m_height;
            }
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] Boolean disposing)
        {
            // Without disposing, only the native references are dropped; the two handle objects
            // are left undisposed.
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
                            // Preset first, then tool, each in a finally so a throw from one step
                            // still lets the next run.
                            m_preset.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_tool.Dispose();
                            }
                            finally {}
                        }
                    }
                }
            }
        }
    }
}
