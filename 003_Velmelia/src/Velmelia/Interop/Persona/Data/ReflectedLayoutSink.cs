/*
 * Holds the reflected items for one layout. SyncReflecteds replaces them with what the engine's
 * buffer holds and disposes the ones dropped, and ReflectedItems exposes the same collection to a
 * data source. Dispose clears the items, lets go of the layout provider and disposes the layout
 * helper when there is one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xaml;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A sink for tags read from a UI Tag Table layout
    /// </summary>
    public class ReflectedLayoutSink : IReflectedPropertySink, IDisposable
    {
        public virtual ObservableCollection<IReflectedItem> Properties => m_properties;
        public virtual ReflectedLayoutGuideInterop LayoutHelper => m_layoutHelper;
        public virtual IEnumerable<IReflectedItem> ReflectedItems => Properties;
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nothing is released when finalizing; on Dispose, the provider handle is disposed
            // even if clearing the items throws.
            if (disposing)
            {
                try
                {
                    _DisposeUnmanaged();
                }
                finally
                {
                    m_layoutProvider.Dispose();
                }
            }
        }
        /// <summary>
        /// The properties become the items that the engine's buffer holds, in its order; an item
        /// held before that the buffer no longer holds is disposed.
        /// </summary>
        public unsafe void SyncReflecteds(ReflectedBuffer* reflecteds, DataSourceWithReflection dataSource)
        {
            IReflectedItem[] items = reflecteds->GetItems();
            if (m_properties == null)
            {
                m_properties = new ObservableCollection<IReflectedItem>();
            }
            // Example: the sink holds A and B and the buffer holds B and C; A is disposed, B is
            // kept, and Properties becomes B, C.
            foreach (IReflectedItem old in new List<IReflectedItem>(m_properties))
            {
                // IndexOf compares with Equals, so an item counts as kept only when the buffer
                // returns an equal object, not merely one with the same uid.
                if (Array.IndexOf(items, old) < 0)
                {
                    old.Dispose();
                }
            }
            m_properties.Clear();
            foreach (IReflectedItem item in items)
            {
                m_properties.Add(item);
            }
        }

        private ObservableCollection<IReflectedItem> m_properties;
        private ReflectedLayoutGuideInterop m_layoutHelper;

        private readonly LayoutProviderHandle m_layoutProvider;

        private unsafe void _DisposeUnmanaged()
        {
            ObservableCollectionExtensions.Clear(m_properties);
            // Assigning null drops the handle's reference to the provider before the handle itself
            // is disposed.
            m_layoutProvider.op_Assign((void*)null);
            m_layoutHelper?.Dispose();
            GC.KeepAlive(this);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
