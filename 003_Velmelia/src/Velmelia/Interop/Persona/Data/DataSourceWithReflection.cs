using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xaml;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Implements Data Binding data source for a tool when it is exposed by the High Level Interop.
    /// </summary>
    public partial class DataSourceWithReflection : DataSourceWithTool, IUIControllerDataSource, IReflectedFunctionSink, IDialogControllerDataSource
    {
        private ObservableCollection<IReflectedItem> m_properties;
        private ObservableCollection<IReflectedItem> m_contextMenuItems;
        private ReflectedLayoutGuideInterop m_layoutHelper;
        private string m_description; 

        internal readonly UIControllerHandle m_controller;

        internal IReflectedItem m_initialFocus;

        public virtual void OnReflectedItemsChanged()
        {
            EnumerateReflecteds();
        }

        /// <summary>
        /// Values are refreshed before UpdateEnabled so enabled state is computed from the new
        /// values.
        /// </summary>
        public virtual unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
        {
            UpdateReflectedProperties(uids);
            UpdateEnabled();
        }

        /// <summary>
        /// A list change refreshes only the option lists; enabled state is not recomputed.
        /// </summary>
        public unsafe virtual void OnReflectedValueListsChanged(NativeLayouts.UidList* uids)
        {
            UpdateReflectedPropertyLists(uids);
        }

        /// <summary>
        /// Each close request raises DismissHandler once, with one args object shared by all
        /// handlers.
        /// </summary>
        public virtual void OnRequestClose(bool isOK)
        {
            raise_DismissHandler(this, new DismissEventArgs(isOK));
        }

        public virtual ObservableCollection<IReflectedItem> Properties
        {
            get => m_properties;
            set
            {
                if (m_properties != value)
                {
                    m_properties = value;
                    OnPropertyChanged(nameof(Properties));

                }
            }
        }

        public virtual ObservableCollection<IReflectedItem> ContextMenuItems
        {
            get => m_contextMenuItems;
            set
            {
                if(m_contextMenuItems!= value)
                {
                    m_contextMenuItems = value;
                    OnPropertyChanged(nameof(ContextMenuItems));
                }
            }
        }

        public virtual ReflectedLayoutGuideInterop LayoutHelper
        {
            get => m_layoutHelper;
            set
            {
                if (m_layoutHelper != value)
                {
                    m_layoutHelper = value;
                    OnPropertyChanged(nameof(LayoutHelper));
                }
            }
        }
        public virtual string Description
        {
            get => m_description;
            set
            {
                if (m_description != value)
                {
                    m_description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }
        


        private readonly CallbackHelperHandle m_observer;

        private bool m_isVisible;
        /// <summary>
        /// OnIsVisibleChanged runs before PropertyChanged, so its effects are in place when
        /// listeners react.
        /// </summary>
        public virtual bool IsVisible
        {
            get => m_isVisible;
            set
            {
                if (m_isVisible != value)
                {
                    m_isVisible = value;
                    OnIsVisibleChanged();
                    OnPropertyChanged(nameof(IsVisible));
                }
            }
        }

        public virtual event EventHandler DismissHandler;

        /// <summary>
        /// Copying to a local means a handler that unsubscribes between the check and the call
        /// cannot cause a null call.
        /// </summary>
        protected virtual void raise_DismissHandler([In] object value0, [In] EventArgs value1)
        {
            EventHandler eLocal = DismissHandler;
            eLocal?.Invoke(value0, value1);
        }

        /// <summary>
        /// Detaches only this data source's handler. For field-like events, removing a handler that
        /// was never added does nothing.
        /// </summary>
        public void RemoveEventHandlers(IEnumerable<IReflectedItem> properties)
        {
            foreach (var item in properties)
            {
                item.PropertyChanged -= OnReflectedItemPropertyChanged;
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Handlers are detached before clearing, so removed items stop calling back into this data
        /// source.
        /// </summary>
        public static void ClearProperties(ObservableCollection<IReflectedItem> properties, DataSourceWithReflection dataSource)
        {
            dataSource.RemoveEventHandlers(properties);
            ObservableCollectionExtensions.Clear(properties);
        }
        protected virtual void UpdateEnabled() { }
        /// <summary>
        /// The UID list is applied to every registered sink, in the order the sinks were added.
        /// </summary>
        unsafe protected void UpdateReflectedProperties(NativeLayouts.UidList* uids)
        {
            foreach (var sink in m_sinks)
            {
                UpdateReflectedProperties(uids, sink.ReflectedItems);
            }
            GC.KeepAlive(this);
        }
        unsafe protected void UpdateReflectedPropertyLists(NativeLayouts.UidList * uids)
        {
            foreach (var sink in m_sinks)
            {
                UpdateReflectedPropertyLists(uids, sink.ReflectedItems);
            }
            GC.KeepAlive(this);
        }

        unsafe protected virtual void TweakLayout([In] Kernel.NativeLayout2* layout)
        {
            LayoutExtender.ExtendLayout(layout);
            GC.KeepAlive(this);
        }
        public virtual unsafe void PerformFunction([In] Kernel.NativeAction* action)
        {
            ReflectedFunctionSinkDispatcher.DispatchFunction(action);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Null when no initial focus item was set.
        /// </summary>
        public IReflectedItem GetInitialFocus()
        {
            return m_initialFocus;
        }
        /// <summary>
        /// Each binding sink made here is registered, so later value and list updates reach it.
        /// </summary>
        protected ReflectedBindingSink BindBindingDictionary()
        {
            var result = new ReflectedBindingSink();
            m_sinks.Add(result);
            GC.KeepAlive(this);
            return result;
        }

        private List<IReflectedPropertySink> m_sinks;

        /// <summary>
        /// Order: own native cleanup, then base, then the controller, then the observer. Nested
        /// finally blocks make each step run even if an earlier one throws. Finalization only calls
        /// the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    _DisposeUnmanaged();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_controller.Dispose();
                        }
                        finally
                        {
                            m_observer.Dispose();
                        }
                    }
                }
            }
            else
                base.Dispose(false);
        }

        public DataSourceWithReflection()
        {
            m_controller = new UIControllerHandle();
            m_observer = new CallbackHelperHandle();
            m_sinks = new List<IReflectedPropertySink>();
        }

        /// <summary>
        /// The key under which a page keeps its controller's state in the settings; the base keeps
        /// none.
        /// </summary>
        protected virtual string GetSettingsKey()
        {
            return null;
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
