// Stands in for the native engine: the parameters that the engine passes with a notification. The
// engine is not here: the object releases nothing.
using System;

namespace Velmelia.Interop.Persona
{
    internal unsafe class NotificationParameters : IDisposable
    {
        private void* m_ptr;

        public void Dispose()
        {
            m_ptr = null;
        }
    }
}
