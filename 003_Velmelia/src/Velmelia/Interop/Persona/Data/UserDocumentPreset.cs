/*
 * Wraps an options object held in m_pOptions. The preset is valid while that field reports not
 * null, and disposing releases it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace Velmelia.Interop.Persona.Data
{
    public class UserDocumentPreset : DocumentPreset, IDisposable
    {
        /// <summary>Gets a value that indicates whether this document preset is a valid object or not.</summary>
        public override bool IsValid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                // The preset counts as valid only while m_pOptions reports not null.
                bool bRes = !m_pOptions.IsNull();
                GC.KeepAlive(this);

                // Mapping true to 1 and back leaves the result equal to bRes.
                return (byte)((bRes) ? 1 : 0) != 0;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // m_pOptions is released only on the disposing path; false releases nothing.
            if (disposing)
            {
                ((IDisposable)m_pOptions).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private readonly bov m_pOptions;
        public void eona() {
        }
    }
}
