/*
 * A dialog data source with no state of its own; it only overrides Dispose to forward to
 * DialogDataSourceWithReflection.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Velmelia.Interop.Persona.Data
{
    public class ShapeDataEntryDataSource : DialogDataSourceWithReflection
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches pass the received flag, so this acts like a single
            // base.Dispose(disposing) call.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
