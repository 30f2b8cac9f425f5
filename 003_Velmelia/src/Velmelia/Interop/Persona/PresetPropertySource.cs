/*
 * A raster image source tied to one native preset through a PresetHandle. Disposal clears the
 * preset reference, disposes the base class and then disposes the handle itself. The non-disposing
 * path stops after clearing the reference and running the base disposal.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    using Kernel;
    using Velmelia.Interop.Persona.Data;
    
    class PresetPropertySource : RasterImageSource
    {
        readonly PresetHandle m_preset;

        unsafe void Reset()
        {
            m_preset.op_Assign(null);
            System.GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.I1)] Boolean disposing)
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
                    // Performs the same clearing as Reset. The finally chain still disposes the
                    // base class and then the handle if this throws.
                    m_preset.op_Assign(null);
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
                        m_preset.Dispose();
                    }
                }
            }
        }
    }
}
