using System;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The reflected items of a data source, indexed like a ReflectedDictionary, that owns its
    /// items: DisposeItems disposes them, and disposing the dictionary disposes what it still
    /// holds.
    /// </summary>
    public class ReflectedGroupedDictionary : ReflectedDictionary, IDisposable
    {
        private bool m_disposed;

        /// <summary>
        /// Disposes every item held, then empties the dictionary when clear is true. Does nothing
        /// once the dictionary is disposed. An item held under several keys is disposed once.
        /// </summary>
        public void DisposeItems(bool clear)
        {
            if (m_disposed)
            {
                return;
            }
            IReflectedItem[] items = new IReflectedItem[Count];
            Values.CopyTo(items, 0);
            if (clear)
            {
                Clear();
            }
            foreach (IReflectedItem item in new System.Collections.Generic.HashSet<IReflectedItem>(items))
            {
                item?.Dispose();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !m_disposed)
            {
                DisposeItems(true);
                m_disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
