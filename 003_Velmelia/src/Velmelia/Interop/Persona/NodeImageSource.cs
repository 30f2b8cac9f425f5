/*
 * A raster image source built from a place-tree node that also holds a raster format and a
 * profile-set handle. Reset clears the node and profile references. Disposal runs Reset, then base
 * disposal, then disposes the profile set and after it the node. Each later step sits in a
 * finally, so it still runs when an earlier one throws. Without disposing, only Reset and
 * base.Dispose(false) run.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    using Data;
    
    unsafe class NodeImageSource : RasterImageSource
    {
        /// <summary>
        /// The node is held through op_Assign and Dispose in the same way as the handle fields.
        /// </summary>
        readonly PlaceTreeNode m_source;
        RasterFormat m_format;
        readonly ProfileSetHandle m_profiles;
        
        unsafe void Reset()
        {
            // The node is cleared before the profiles, which is the reverse of the order in which
            // their handles are disposed below.
            m_source.op_Assign(null);
            m_profiles.op_Assign(null);
            GC.KeepAlive(this);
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
