using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Timers;
using System.Runtime;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A disposable collection.
    /// </summary>
    [DefaultMemberAttribute("Item")]
    public class DisposableCollection<T> : ObservableCollection<T>, IDisposable where T : class
    {

        /// <summary>
        /// Guards DisposeItems against re-entry while Clear runs, for example from a
        /// CollectionChanged handler that calls back in.
        /// </summary>
        private Boolean m_locked;
        private Boolean m_disposed;

        /// <summary>
        /// Gets whether the object has been disposed.
        /// </summary>
        public Boolean IsDisposed
        {
            get { return m_disposed; }
        }

        /// <summary>
        /// Creates a new disposable collection instance.
        /// </summary>
        public DisposableCollection()
        {
            DisposableResources.Register(this);
        }

        /// <summary>
        /// Disposes the instance.
        /// </summary>
        private void DisposeInner()
        {
            // Repeat calls return at once; the flag is set even when managed cleanup throws.
            if (!m_disposed)
            {
                try
                {
                    DisposeManagedResources();
                    DisposableResources.UnRegister(this);
                }
                finally
                {
                    m_disposed = true;
                }
                // Reached only when managed cleanup and UnRegister did not throw.
                FinalizeInner();
            }
        }

        /// <summary>
        /// Disposes items in the collection.
        /// </summary>
        public void DisposeItems(Boolean clear)
        {
            // Does nothing once the collection is disposed, so after disposal the items are never
            // disposed a second time through this call.
            if (!m_locked && !m_disposed)
            {
                // Enumerates the live collection, so a Dispose that removes its item from this
                // collection ends the loop with InvalidOperationException.
                foreach (T item in this)
                {
                    IDisposable idisposable_item = item as IDisposable;
                    if (idisposable_item != null)
                    {
                        idisposable_item.Dispose();
                    }
                }
                if (clear)
                {
                    m_locked = true;
                    // Raises a Reset notification to observers after the items are already
                    // disposed.
                    Clear();
                    m_locked = false;
                }
            }
        }

        /// <summary>
        /// Finalizes the instance.
        /// </summary>
        private void FinalizeInner()
        {
            DisposeUnmanagedResources();
        }

        /// <summary>
        /// Releases managed resources.
        /// </summary>
        protected virtual void DisposeManagedResources()
        {
            // The items are disposed but not removed, so observers get no change notification and
            // the collection still holds the disposed items.
            DisposeItems(false);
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
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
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
            GC.SuppressFinalize(this);
        }

    }

}
