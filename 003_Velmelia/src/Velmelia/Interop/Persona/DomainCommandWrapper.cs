using System;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The command of a long task, through which the task can be aborted. A progress notification
    /// hands it on and disposes of it when it is done with it.
    /// </summary>
    public class DomainCommandWrapper : IDisposable
    {
        private bool m_disposed;

        protected virtual void Dispose(bool disposing)
        {
            m_disposed = true;
        }

        void IDisposable.Dispose()
        {
            if (!m_disposed)
            {
                Dispose(true);
            }
            GC.SuppressFinalize(this);
        }
    }
}
