/*
 * Adds no state of its own; disposal hands the same disposing flag, true or false, straight to the
 * base dialog data source.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class ExportStoryDataSource : DialogDataSourceWithReflection
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
