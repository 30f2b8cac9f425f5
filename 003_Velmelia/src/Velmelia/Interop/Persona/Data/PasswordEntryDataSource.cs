/*
 * Data source with reflection that follows the standard dispose pattern. Its own managed release
 * step is empty, so disposing mostly hands off to the base class.
 */
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
    public class PasswordEntryDataSource : DataSourceWithReflection
    {
        private void ReleaseManagedResources()
        {
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // On explicit disposal the local release runs first. base.Dispose(true) sits in
                // finally so base cleanup still happens if that release throws.
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path does no local work and lets the base class release only what
                // it owns.
                base.Dispose(false);
            }
        }
    }
}
