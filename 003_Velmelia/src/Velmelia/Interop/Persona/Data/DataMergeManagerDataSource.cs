/*
 * Data source for the data merge manager, relying on DataSourceWithReflection for its behavior and
 * adding only a constructor that passes the service provider through and a Dispose override.
 */
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A specialized implementation of <see cref="DataSourceWithReflection"/> used by the data merge manager.
    /// </summary>
    public class DataMergeManagerDataSource : DataSourceWithReflection
    {
        public DataMergeManagerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Each branch passes the same flag value to base.Dispose, so the base decides what
            // gets released.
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
