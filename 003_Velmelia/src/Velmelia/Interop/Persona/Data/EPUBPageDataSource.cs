/*
 * Defines a data source that hands its service provider to DataSourceWithReflection and overrides
 * disposal only to pass the disposing flag through to the base class.
 */
using Velmelia.Interop.Persona.Commands;
using System.Runtime.ExceptionServices;

namespace Velmelia.Interop.Persona.Data
{
    public class EPUBPageDataSource : DataSourceWithReflection
    {
        public EPUBPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both branches make the same base call with the flag unchanged.
            if (disposing)
            {
                base.Dispose(disposing: true);
            }
            else
            {
                base.Dispose(disposing: false);
            }
        }
    }
}
