using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The reflected properties of the data source: the items that its binding sinks hold, watched
    /// for changes, and the engine's value and list changes passed on to the bindings over them.
    /// </summary>
    public partial class DataSourceWithReflection
    {
        public DataSourceWithReflection()
        {
            m_controller = new UIControllerHandle();
            m_observer = new CallbackHelperHandle();
            m_sinks = new List<IReflectedPropertySink>();
        }

        /// <summary>
        /// A hook for the data sources that follow their visibility; the base does nothing.
        /// </summary>
        protected virtual void OnIsVisibleChanged()
        {
        }

        /// <summary>
        /// The properties become the items that the sinks hold, in the order the sinks were bound;
        /// the previous items are no longer watched.
        /// </summary>
        protected void EnumerateReflecteds()
        {
            if (m_properties != null)
            {
                RemoveEventHandlers(m_properties);
            }
            ObservableCollection<IReflectedItem> properties = new ObservableCollection<IReflectedItem>();
            foreach (var sink in m_sinks)
            {
                foreach (var item in sink.ReflectedItems)
                {
                    item.PropertyChanged += OnReflectedItemPropertyChanged;
                    properties.Add(item);
                }
            }
            Properties = properties;
            UpdateEnabled();
        }

        /// <summary>
        /// A changed item can change what else is enabled.
        /// </summary>
        private void OnReflectedItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateEnabled();
        }

        /// <summary>
        /// When the engine names one of the items among those whose values changed, the bindings
        /// over the properties read them again.
        /// </summary>
        unsafe protected void UpdateReflectedProperties(NativeLayouts.UidList* uids, IEnumerable<IReflectedItem> items)
        {
            if (NamesAny(uids, items))
            {
                OnPropertyChanged(nameof(Properties));
            }
        }

        /// <summary>
        /// As UpdateReflectedProperties, for the items whose option lists changed.
        /// </summary>
        unsafe protected void UpdateReflectedPropertyLists(NativeLayouts.UidList* uids, IEnumerable<IReflectedItem> items)
        {
            if (NamesAny(uids, items))
            {
                OnPropertyChanged(nameof(Properties));
            }
        }

        private static unsafe bool NamesAny(NativeLayouts.UidList* uids, IEnumerable<IReflectedItem> items)
        {
            if (items == null)
            {
                return false;
            }
            foreach (var item in items)
            {
                if (uids->Contains(item.Uid))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The sinks are disposed and dropped, and the properties no longer watched.
        /// </summary>
        private void _DisposeUnmanaged()
        {
            if (m_properties != null)
            {
                RemoveEventHandlers(m_properties);
            }
            foreach (var sink in m_sinks)
            {
                sink.Dispose();
            }
            m_sinks.Clear();
        }
    }
}
