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
    /// A disposable dictionary.
    /// </summary>
    [DefaultMemberAttribute("Item")]
    public class DisposableDictionary<T, P> : Dictionary<T, P>, IDisposable
    {

        /// <summary>
        /// Guards DisposeItems against re-entry while Clear runs.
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
        public DisposableDictionary()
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
                // Reached only when managed cleanup and UnRegister did not throw.
                FinalizeInner();
            }
        }

        /// <summary>
        /// Disposes items in the collection.
        /// </summary>
        public void DisposeItems(Boolean clear)
        {
            // Does nothing once the dictionary is disposed.
            if (!m_locked && !m_disposed)
            {
                // Enumerates the live Values, so a Dispose that changes this dictionary ends the
                // loop with InvalidOperationException.
                foreach (P item in Values)
                {
                    IDisposable idisposable_item = item as IDisposable;
                    if (idisposable_item != null)
                    {
                        // A value stored under several keys is disposed once for each key.
                        idisposable_item.Dispose();
                    }
                }
                if (clear)
                {
                    m_locked = true;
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
            // Unlike DisposeItems, this copies the values and clears the dictionary before
            // disposing anything, so changes made during an item Dispose cannot break the loop.
            List<P> list = Values.ToList();
            Clear();
            foreach (P item in list)
            {
                IDisposable idisposable_item = item as IDisposable;
                if (idisposable_item != null)
                {
                    idisposable_item.Dispose();
                }
            }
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
        }

    }

}
