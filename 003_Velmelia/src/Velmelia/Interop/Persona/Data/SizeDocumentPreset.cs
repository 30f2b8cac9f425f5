/*
 * Wraps a size record held in m_pSizeRec together with a DocumentSize.Preset value. Validity
 * checks, raw pointer access and disposal all go through that one field.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class SizeDocumentPreset : DocumentPreset, IDisposable
    {
        /// <summary>Gets a value that indicates whether this document preset is a valid object or not.</summary>
        public override bool IsValid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                // The preset counts as valid only while m_pSizeRec reports not null.
                bool bRes = !m_pSizeRec.IsNull();
                // Keeps this instance reachable until the field has been read, so it cannot be
                // collected mid-call.
                GC.KeepAlive(this);

                // The byte round trip maps true to 1 and back, so the result always equals bRes.
                return (byte)((bRes) ? 1 : 0) != 0;
            }
        }

        internal unsafe DocumentSize.SizeRec* GetSizeRec() 
        { 
            // Hands the raw record pointer to internal callers.
            DocumentSize.SizeRec* pRec = m_pSizeRec.Get();
            GC.KeepAlive(this);

            return pRec;
        }

        internal DocumentSize.Preset GetPreset() { return m_preset; }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path releases m_pSizeRec; a false argument releases nothing.
            if (disposing)
            {
                ((IDisposable)m_pSizeRec).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private readonly bou m_pSizeRec;
        private DocumentSize.Preset m_preset;
        public void eomx() {
        }
    }
}
