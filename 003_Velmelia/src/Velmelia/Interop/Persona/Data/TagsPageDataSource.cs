/*
 * A tags page data source that only wires a service provider into DataSourceWithReflection and
 * forwards disposal unchanged.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Velmelia.Interop.Persona.Data
{
    public class TagsPageDataSource : DataSourceWithReflection
    {
        /// <summary>
        /// Takes the Persona services IServiceProvider, not System.IServiceProvider, and hands it
        /// to the base constructor as is.
        /// </summary>
        public TagsPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches pass the received flag, so this equals base.Dispose(disposing).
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
