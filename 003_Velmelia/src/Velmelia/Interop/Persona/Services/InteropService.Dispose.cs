using System;

namespace Velmelia.Interop.Persona.Services
{
    public partial class InteropService
    {
        /// <summary>
        /// The service holds no native resource of its own, only the handlers of its events, so
        /// disposing it only ends its finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
