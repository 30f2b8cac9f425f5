using System;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Base of DocumentOwner2. The document is kept by the derived class. Notifications built on
    /// it release what they hold when disposed; this base holds nothing of its own.
    /// </summary>
    public abstract class DocumentObjectBase : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
