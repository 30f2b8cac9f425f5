using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Timers;
using System.Runtime;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A disposable virtualized collection.
    /// </summary>
    [DefaultMemberAttribute("Item")]
    public abstract class DisposableVirtualizedCollection<T> : VirtualizedCollection<T>, IDisposable where T : class
    {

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
        public DisposableVirtualizedCollection()
        {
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
                    DisposeManagedResources();
                    DisposableResources.UnRegister(this);
                }
                finally
                {
                    m_disposed = true;
                }
                DisposeUnmanagedResources();
            }
        }

        /// <summary>
        /// Disposes items in the collection.
        /// </summary>
        public void DisposeItems()
        {
            // Takes a snapshot and empties the cache before disposing, so an item Dispose that
            // touches the cache does not break the loop.
            List<T> items = itemCache.Values.ToList<T>();
            itemCache.Clear();
            foreach (T item in items)
            {
                IDisposable idisposable_item = item as IDisposable;
                if (idisposable_item != null)
                {
                    idisposable_item.Dispose();
                }
            }
            // Keeps this instance reachable until every item is disposed, so a finalizer cannot
            // run on it while the loop is in progress.
            GC.KeepAlive(this);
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
            // Unlike the other collections, no disposed or re-entry guard is used, so calling
            // DisposeItems again only finds an empty cache.
            DisposeItems();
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
            GC.SuppressFinalize(this);
            // Keeps the instance reachable until after SuppressFinalize has returned.
            GC.KeepAlive(this);
        }

    }

}
