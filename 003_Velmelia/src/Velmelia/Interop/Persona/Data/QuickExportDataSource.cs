/*
 * Connects a quick-export page to a native controller held in m_controller. Commands and option
 * setters hand the controller pointer to Module1 calls, and ExportEnabled is computed from two
 * such calls. Once InstallNotifications(true) has run, a new selection raises PropertyChanged for
 * ExportEnabled. Attribute changes restart a 500 ms DispatcherTimer whose single tick calls
 * Module1.dltp. Reflected items live in m_items and m_exportButton until ClearReflection disposes
 * them. Dispose detaches notifications and the timer, then disposes the observer and finally the
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    public partial class QuickExportDataSource : IUIControllerDataSource, System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// SaveLocation casts this enum to Affinity.SaveLocationType by numeric value, so
        /// AskForLocation passes 0 and Downloads passes 3; reordering or inserting members changes
        /// what the controller receives.
        /// </summary>
        public enum SaveLocationType
        {
            AskForLocation,
            AlongsideDocument,
            Welvilor,
            Downloads
        }

        /// <summary>
        /// Backing delegate for PropertyChanged; add and remove replace it with a newly combined
        /// delegate while holding the lock on this instance.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler m_propertyChanged;

        /// <summary>
        /// True while both handlers are attached to InteropService; it keeps InstallNotifications
        /// from attaching a handler twice, which would run it twice per notification.
        /// </summary>
        private bool m_installed;

        private IEnumerable<string> m_uidsToInclude;

        private readonly QuickExportControllerHandle m_controller;

        /// <summary>
        /// Null until populated and again after ClearReflection, so Reflecteds can return null.
        /// </summary>
        private ReflectedDictionary m_items;

        /// <summary>
        /// Kept apart from m_items so ClearReflection(false) can release the items while leaving
        /// the button in place.
        /// </summary>
        private IReflectedItem m_exportButton;

        private readonly CallbackHelperHandle m_observer;

        private RasterImageSource m_exportPreviewImageSource;

        /// <summary>
        /// Acts as a debounce: every attribute change restarts it, and its own tick stops it, so a
        /// burst of changes yields one tick.
        /// </summary>
        private DispatcherTimer m_thumbnailTimer;

        private DragDropFileInfo m_infoCache;

        /// <summary>
        /// uidsToInclude names the reflected items the page shows; null shows them all. The page
        /// starts with no items and without notifications, until InstallNotifications is called.
        /// </summary>
        public QuickExportDataSource(IEnumerable<string> uidsToInclude)
        {
            m_uidsToInclude = uidsToInclude;
            m_controller = new QuickExportControllerHandle();
            m_observer = new CallbackHelperHandle();
            // The parameterless DispatcherTimer binds to the dispatcher of the constructing
            // thread, so ticks run on that thread; the timer starts stopped.
            m_thumbnailTimer = new DispatcherTimer();
            m_thumbnailTimer.Interval = TimeSpan.FromMilliseconds(500);
            m_thumbnailTimer.Tick += OnThumbnailCacheTimer;
        }

        /// <summary>
        /// Subscribes to the selection and attribute notifications while installed; installing
        /// twice or removing twice changes nothing.
        /// </summary>
        public void InstallNotifications([MarshalAs(UnmanagedType.U1)] bool install)
        {
            if (m_installed == install)
                return;
            InteropService interopService = Application.Current.GetService<InteropService>();
            if (install)
            {
                // The handlers are method groups on this instance, so the removals in the else
                // branch match these exact delegates.
                interopService.NewSelectionNotification += OnNewSelectionNotification;
                interopService.NodesAttributesChangedNotification += OnNodesAttributesChangedNotification;
            }
            else
            {
                interopService.NewSelectionNotification -= OnNewSelectionNotification;
                interopService.NodesAttributesChangedNotification -= OnNodesAttributesChangedNotification;
            }
            // Recorded after the subscriptions change, so a later call with the same value returns
            // at the first test.
            m_installed = install;
            // Keeps this instance reachable until the call has finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stops listening and the thumbnail timer, then releases every reflected item.
        /// </summary>
        private void DisposeResources()
        {
            InstallNotifications(false);
            m_thumbnailTimer.Stop();
            m_thumbnailTimer.Tick -= OnThumbnailCacheTimer;
            ClearReflection(true);
        }

        public unsafe void SignIn()
        {
            // SignIn and Export pass the pointer without the op_Implicit test that the option
            // setters use.
            Module1.dltr(m_controller.op_MemberSelection());
            GC.KeepAlive(this);
        }

        public unsafe void Export()
        {
            Module1.dltq(m_controller.op_MemberSelection());
            GC.KeepAlive(this);
        }

        public virtual unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
        {
            // Forwards the uid list to UpdateReflection; a change to the value lists goes to
            // InitialiseReflection instead.
            UpdateReflection(uids);
        }

        public virtual unsafe void OnReflectedValueListsChanged(NativeLayouts.UidList* uids)
        {
            InitialiseReflection(uids);
        }

        public ReflectedDictionary Reflecteds
        {
            get { return m_items; }
        }

        public IReflectedItem ExportButton
        {
            get { return m_exportButton; }
        }

        public unsafe bool ExportEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                // True only when Module1.dluc returns true and Module1.dlqa returns false; the
                // other three combinations give false.
                if (Module1.dluc(m_controller.op_MemberSelection()) && !Module1.dlqa(m_controller.op_MemberSelection()))
                    num = 1;
                else
                    num = 0;
                GC.KeepAlive(this);
                // num is always 0 or 1, so the byte cast leaves it unchanged.
                return (byte)num != 0;
            }
        }

        public unsafe bool WelvilorFormatsOnly
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Each option setter forwards its value only when the handle holds a non-null
                // pointer; otherwise the value is dropped with no record, and none of these
                // properties has a getter.
                if (m_controller.op_Implicit())
                    Module1.dlpz(m_controller.op_MemberSelection(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool ShowFolderOnExport
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_controller.op_Implicit())
                    Module1.dlpx(m_controller.op_MemberSelection(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool ExportTitleToShowFormat
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_controller.op_Implicit())
                    Module1.dlti(m_controller.op_MemberSelection(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe QuickExportDataSource.SaveLocationType SaveLocation
        {
            set
            {
                if (m_controller.op_Implicit())
                    Module1.dlth(m_controller.op_MemberSelection(), (Affinity.SaveLocationType)value);
                GC.KeepAlive(this);
            }
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // MethodImplOptions.Synchronized locks on this for an instance accessor, so
                // concurrent add and remove calls cannot lose each other's delegates.
                m_propertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(m_propertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_propertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(m_propertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copied to a local so that a handler removed on another thread between the null test
            // and the call cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = m_propertyChanged;
            if (handler != null)
                handler((object)value0, value1);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private unsafe void StartThumbnailTimer()
        {
            // The timer restarts only when Module1.dlqb returns false; Stop then Start resets the
            // 500 ms interval. For changes at 0, 200 and 400 ms, the single tick comes at 900 ms.
            if (!Module1.dlqb(m_controller.op_MemberSelection()))
            {
                m_thumbnailTimer.Stop();
                m_thumbnailTimer.Start();
            }
            GC.KeepAlive(this);
        }

        private unsafe void OnThumbnailCacheTimer(object sender, EventArgs e)
        {
            // Passes true to Module1.dltp, then stops so the timer does not keep ticking every 500
            // ms.
            Module1.dltp(m_controller.op_MemberSelection(), true);
            m_thumbnailTimer.Stop();
            GC.KeepAlive(this);
        }

        private unsafe void OnNewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            // Module1.dltt runs first, so bindings that re-read ExportEnabled on the event see the
            // controller state after that call.
            Module1.dltt(m_controller.op_MemberSelection());
            OnPropertyChanged("ExportEnabled");
        }

        private void OnNodesAttributesChangedNotification(object sender, NodesAttributesChangedNotificationEventArgs e)
        {
            StartThumbnailTimer();
        }

        private void ClearReflection([MarshalAs(UnmanagedType.U1)] bool includeExportButton)
        {
            IReflectedItem exportButton;
            ReflectedDictionary items;
            IReflectedItem item;
            ReflectedDictionary currentItems = m_items;
            if (currentItems != null)
            {
                // Each non-null item is disposed before the dictionary itself; the field is then
                // cleared, so a second call finds null and skips this block.
                Dictionary<int, IReflectedItem>.ValueCollection.Enumerator enumerator = currentItems.Values.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    do
                    {
                        item = enumerator.Current;
                        if (item != null)
                            item.Dispose();
                    }
                    while (enumerator.MoveNext());
                }
                items = m_items;
                if (items != null)
                    ((IDisposable)items).Dispose();
                m_items = null;
            }
            // With false, only the items are released; the export button and its field stay as
            // they are.
            if (!includeExportButton)
                return;
            exportButton = m_exportButton;
            if (exportButton == null)
                return;
            exportButton.Dispose();
            // Cleared so that a later call with true does not dispose the button twice.
            m_exportButton = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose(false) releases nothing here.
            if (disposing)
            {
                try
                {
                    // Notification handlers and the timer tick both pass m_controller's pointer to
                    // Module1, so they are detached before the handle is disposed.
                    DisposeResources();
                }
                finally
                {
                    // The nested finally blocks ensure the observer and then the controller are
                    // disposed even if an earlier step throws.
                    try
                    {
                        ((IDisposable)m_observer).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_controller).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
