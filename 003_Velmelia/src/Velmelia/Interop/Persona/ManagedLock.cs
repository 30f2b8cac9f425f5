using System;
using System.Threading;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Class used to aqcuire the lock - waits
    /// </summary>
    internal class ManagedLock : IDisposable
    {
        #region Constructors

        /// <summary>
        /// Creates a new lock object
        /// </summary>
        public ManagedLock(object pObject)
        {
            // The lock is not taken here; the caller must call Lock or a successful TryLock before
            // disposing, because Dispose always exits the monitor.
            m_object = pObject;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the lock when disposing
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Monitor.Exit throws SynchronizationLockException if the current thread does not
                // own the lock, for example after a failed TryLock.
                Monitor.Exit(m_object);
            }
        }

        /// <summary>
        /// Releases resources held by this instance
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Attempt to aquire the object Synchronously but without waiting
        /// </summary>
        /// <returns>Returns true of we got the lock else returns false</returns>
        public bool TryLock()
        {
            // Returns at once; on false the lock is not held, so this instance must not be
            // disposed or Exit will throw.
            bool bResult = Monitor.TryEnter(m_object);
            return bResult;
        }

        /// <summary>
        /// aquire the object Synchronously but will wait if it is locked.
        /// </summary>
        public void Lock()
        {
            // Blocks until the lock is free. Monitor is reentrant, so a thread may lock twice but
            // then needs a matching Exit for each entry.
            Monitor.Enter(m_object);
        }

        #endregion

        #region Member variables

        private object m_object = null;

        #endregion
    }
}
