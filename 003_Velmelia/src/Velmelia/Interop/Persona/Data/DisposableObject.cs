using System;
using System.Runtime.ExceptionServices;
using System.Timers;
using System.Runtime;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// An object that implements the Dispose pattern.
    /// </summary>
    public class DisposableObject : IDisposable
    {

        /// <summary>
        /// Set in a finally block, so it becomes true even when managed cleanup throws; a second
        /// Dispose call then does nothing.
        /// </summary>
        private Boolean m_disposed;

        /// <summary>
        /// Creates a new disposable object instance.
        /// </summary>
        public DisposableObject()
        {
            // Every instance signs up with the tracker on construction and signs off only through
            // Dispose(true), so an instance never disposed stays registered.
            DisposableResources.Register(this);
        }

        /// <summary>
        /// Disposes the instance.
        /// </summary>
        private void DisposeInner()
        {
            if (!m_disposed)
            {
                try
                {
                    // Runs before UnRegister, so if an override throws, the instance stays
                    // registered with the tracker but is still marked disposed.
                    DisposeManagedResources();
                    DisposableResources.UnRegister(this);
                }
                finally
                {
                    m_disposed = true;
                }
                // Runs only when managed cleanup and UnRegister finished without throwing; an
                // exception skips it and propagates.
                DisposeUnmanagedResources();
            }
        }

        /// <summary>
        /// Gets whether the object has been disposed.
        /// </summary>
        public Boolean IsDisposed
        {
            get { return m_disposed; }
        }

        /// <summary>
        /// Finalizes the instance.
        /// </summary>
        private void FinalizeInner()
        {
            // The finalizer path releases only unmanaged resources, because managed objects may
            // already have been finalized.
            DisposeUnmanagedResources();
        }

        /// <summary>
        /// Releases managed resources.
        /// </summary>
        protected virtual void DisposeManagedResources()
        {
        }

        /// <summary>
        /// Releases unmanaged resources.
        /// </summary>
        protected virtual void DisposeUnmanagedResources()
        {
        }

        /// <summary>
        /// Indicates how resources are released.
        /// </summary>
        /// <param name="disposing">True to release managed and unmanaged resources, False to release only unmanaged resources.</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                DisposeInner();
            }
            else
            {
                FinalizeInner();
            }
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The object is already cleaned up, so the finalizer has no work left to do.
            GC.SuppressFinalize(this);
        }

    }

}
