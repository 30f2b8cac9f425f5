/*
 * Owns a pointer to a native text-frame panel controller. Disposal calls Reset with zero whether
 * or not it is explicit, and explicit disposal then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace Velmelia.Interop.Persona
{
    internal partial class TextFrameControllerHandle : IDisposable
    {
        private unsafe Affinity.TextFramePanelController* m_ptr;

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Reset(0L);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
