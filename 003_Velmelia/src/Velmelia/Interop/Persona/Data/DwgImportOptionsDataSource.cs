/*
 * Disposes a data source built on DataSourceWithReflection: explicit disposal runs the managed
 * cleanup step before handing over to the base class, while the finalizer path goes straight to
 * the base.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source defining the current options set for AutoCAD (&amp;DWG) import
    /// </summary>
    public partial class DwgImportOptionsDataSource : DataSourceWithReflection
    {
        private void DisposeManaged()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally block makes sure base.Dispose(true) still runs if DisposeManaged
                // throws.
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
