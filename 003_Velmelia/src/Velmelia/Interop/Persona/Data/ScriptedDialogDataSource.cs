/*
 * Dialog data source with reflection, declared partial, that applies the dispose pattern. Its
 * local managed release does nothing, so disposal forwards to the base.
 */
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ScriptedDialogDataSource : DialogDataSourceWithReflection
    {
        private void ReleaseManagedResources()
        {
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // ReleaseManagedResources runs before base.Dispose(true), and finally makes sure
                // the base call happens even when that step throws.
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
                // With disposing false, only the base class gets the chance to clean up.
                base.Dispose(false);
            }
        }
    }
}
