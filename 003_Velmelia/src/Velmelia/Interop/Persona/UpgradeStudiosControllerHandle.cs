/*
 * Wraps a native upgrade-studios controller pointer. op_MemberSelection and GetPointer both return
 * it unchanged, and Dispose passes null to Reset.
 */
using System;

namespace Velmelia.Interop.Persona
{
	unsafe internal partial class UpgradeStudiosControllerHandle : IDisposable
	{
        private Affinity.UpgradeStudiosController* m_ptr;

        public Affinity.UpgradeStudiosController* op_MemberSelection() { return m_ptr; }

        public Affinity.UpgradeStudiosController* GetPointer() { return m_ptr; }

        protected virtual void Dispose(bool disposing)
        {
            Reset(null);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            // KeepAlive keeps this handle reachable until the disposal that works on the pointer
            // has finished.
            System.GC.KeepAlive(this);
        }
	}
}
