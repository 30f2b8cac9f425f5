/*
 * Wraps reference-counted native preflight objects in managed handles and exposes preflight
 * results and profiles to WPF data binding. Each handle keeps at most one native reference: Reset
 * releases the old pointer and adds a reference to the new one through NativeModule, op_Assign
 * converts a kernel pointer with NativeModule before storing it, and disposal resets the handle to
 * null. The result and profile view models each hold one handle beside properties that raise
 * PropertyChanged only when a value really changes, and they clear that handle when disposed.
 * PreflightPageDataSource owns a results handle, creates its commands, and listens to the
 * InteropService's results and profile notifications. It refreshes profiles and results whenever
 * those notifications arrive, the document changes, or the sort order changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Windows.Input;

using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Holds at most one counted reference to a native PreflightResults object; a new handle starts
    /// with a null pointer and owns nothing.
    /// </summary>
    class PreflightResultsHandle : IDisposable
    {
        public PreflightResultsHandle()
        {
        }

        /// <summary>
        /// Drops the held reference through Reset(null); on a handle that is already empty, old and
        /// new are both null, so nothing is released.
        /// </summary>
        unsafe void EnsureReleased()
        {
            this.Reset(null);
        }

        /// <summary>
        /// Has the same effect as EnsureReleased: Reset(null) gives up whatever reference the
        /// handle holds.
        /// </summary>
        unsafe void EnsureRestored()
        {
            this.Reset(null);
        }

        /// <summary>
        /// Swaps the held pointer and keeps the native reference counts balanced: the handle
        /// releases exactly one reference to the old object and adds exactly one to the new one.
        /// For example, a handle holding A that receives B releases A, stores B, then adds a
        /// reference to B; a later Reset(null) releases B and leaves the handle empty.
        /// </summary>
        unsafe void Reset(global::Velmelia.Interop.Persona.PreflightResults* ptr)
        {
            Velmelia.Interop.Persona.PreflightResults* old = this.m_ptr;

            // Assigning the pointer already held does nothing, so re-assigning A to a handle
            // holding A neither releases it nor adds a second reference.
            if (old != ptr)
            {
                if (old != null)
                {
                    // The old object is released before the field changes; a null old pointer
                    // means the handle owned nothing and there is nothing to release.
                    NativeModule.ReleaseObject((global::Kernel.Countable*)old);
                }

                // The field is updated before AddRefObject runs, so it already points at the new
                // object when that reference is added.
                this.m_ptr = ptr;

                if (ptr != null)
                {
                    // Only a non-null pointer gains a reference; Reset(null) therefore just
                    // empties the handle.
                    NativeModule.AddRefObject((global::Kernel.Countable*)ptr);
                }

                GC.KeepAlive(this);
            }
        }

        #region Disposal

        /// <summary>Performs tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            // Both paths give up the native reference in the same way. A second Dispose is
            // harmless, because Reset(null) on an empty handle matches the null check and does
            // nothing.
            if (disposing)
            {
                this.Reset(null);
            }
            else
            {
                // Release the unmanaged handle.
                this.Reset(null);
            }
        }

        /// <summary>Releases all resources used by this object.</summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppress finalization of this object to prevent the GC from putting the object on the finalization queue.
            GC.SuppressFinalize(this);
            // Ensures the object is not released prematurely.
            GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// Returns the stored pointer without adding a reference, so the caller borrows the
        /// handle's reference and must not release it; the result is null when the handle is empty.
        /// </summary>
        public unsafe PreflightResults* GetReference()
        {
            return this.m_ptr;
        }

        #region Code to preserve the C++/CLI "->" operator

        /// <summary>
        /// Gives the same borrowed pointer as GetReference and adds no reference.
        /// </summary>
        public unsafe global::Velmelia.Interop.Persona.PreflightResults* op_MemberSelection()
        {
            return this.m_ptr;
        }

        /// <summary>
        /// Converts the kernel pointer with NativeModule.ToPreflightResults, then lets Reset add
        /// this handle's own reference and release any earlier one. Returning this lets the
        /// assignment be used in an expression.
        /// </summary>
        public unsafe global::Velmelia.Interop.Persona.PreflightResultsHandle op_Assign(global::Kernel.KernelPreflightResults* ptr)
        {
            this.Reset(NativeModule.ToPreflightResults(ptr));
            // Ensures the object is not released prematurely.
            GC.KeepAlive(this);
            return this;
        }

        /// <summary>
        /// The argument is never read: any call empties the handle, which is how callers write
        /// op_Assign((void*)null) to clear it.
        /// </summary>
        public unsafe global::Velmelia.Interop.Persona.PreflightResultsHandle op_Assign(void* ptr)
        {
            this.Reset(null);
            return this;
        }

        #endregion

        /// <summary>
        /// Either null or a pointer this handle has added a reference to through Reset; only Reset
        /// writes it.
        /// </summary>
        private unsafe Velmelia.Interop.Persona.PreflightResults* m_ptr;
    }

    partial class PreflightProfileHandle : IDisposable
    {
        /// <summary>
        /// A new handle holds no pointer, so IsSet returns false until a non-null pointer is
        /// stored.
        /// </summary>
        public PreflightProfileHandle()
        {
        }

        unsafe void EnsureReleased()
        {
            this.Reset(null);
        }

        unsafe void EnsureRestored()
        {
            this.Reset(null);
        }

        #region Disposal

        /// <summary>Performs tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            // Both the managed and the finalizer path clear the handle with Reset(null), so the
            // held profile reference is given up either way.
            if (disposing)
            {
                this.Reset(null);
            }
            else
            {
                // Release the unmanaged handle.
                this.Reset(null);
            }
        }

        /// <summary>Releases all resources used by this object.</summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppress finalization of this object to prevent the GC from putting the object on the finalization queue.
            GC.SuppressFinalize(this);
            // Ensures the object is not released prematurely.
            GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// Reports whether a profile pointer is currently held; it turns false again after Dispose
        /// or after op_Assign with a null pointer.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsSet()
        {
            return this.m_ptr != null;
        }

        /// <summary>
        /// Converts the kernel profile pointer with NativeModule.ToPreflightProfile and passes the
        /// result to Reset, which replaces whatever profile was held before.
        /// </summary>
        public unsafe global::Velmelia.Interop.Persona.PreflightProfileHandle op_Assign(global::Kernel.KernelPreflightProfile* ptr)
        {
            this.Reset(NativeModule.ToPreflightProfile(ptr));
            // Ensures the object is not released prematurely.
            GC.KeepAlive(this);
            return this;
        }

        /// <summary>
        /// The argument is ignored; every call resets the handle to hold no profile.
        /// </summary>
        public unsafe global::Velmelia.Interop.Persona.PreflightProfileHandle op_Assign(void* ptr)
        {
            this.Reset(null);
            return this;
        }

        /// <summary>
        /// Null while the handle is empty; IsSet reads only this field.
        /// </summary>
        private unsafe Velmelia.Interop.Persona.PreflightProfile* m_ptr;
    }

    /// <summary>
    /// Holds at most one counted reference to a single native PreflightResult, with the same
    /// ownership rules as the results handle.
    /// </summary>
    class PreflightResultHandle : IDisposable
    {
        public PreflightResultHandle()
        {
        }

        unsafe void EnsureReleased()
        {
            this.Reset(null);
        }

        unsafe void EnsureRestored()
        {
            this.Reset(null);
        }

        /// <summary>
        /// Releases the old result and adds a reference to the new one only when the two pointers
        /// differ, so assigning the same result twice leaves its count unchanged.
        /// </summary>
        unsafe void Reset(global::Velmelia.Interop.Persona.PreflightResult* ptr)
        {
            Velmelia.Interop.Persona.PreflightResult* old = this.m_ptr;

            if (old != ptr)
            {
                if (old != null)
                {
                    NativeModule.ReleaseObject((global::Kernel.Countable*)old);
                }

                this.m_ptr = ptr;

                if (ptr != null)
                {
                    NativeModule.AddRefObject((global::Kernel.Countable*)ptr);
                }

                GC.KeepAlive(this);
            }
        }

        #region Disposal

        /// <summary>Performs tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            // Both paths drop the held result, and repeated calls do nothing once the pointer is
            // null.
            if (disposing)
            {
                this.Reset(null);
            }
            else
            {
                // Release the unmanaged handle.
                this.Reset(null);
            }
        }

        /// <summary>Releases all resources used by this object.</summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppress finalization of this object to prevent the GC from putting the object on the finalization queue.
            GC.SuppressFinalize(this);
            // Ensures the object is not released prematurely.
            GC.KeepAlive(this);
        }

        #endregion

        #region Code to preserve the C++/CLI "->" operator

        /// <summary>
        /// Returns the raw pointer without adding a reference; it is valid only while this handle
        /// still holds it.
        /// </summary>
        public unsafe global::Velmelia.Interop.Persona.PreflightResult* op_MemberSelection()
        {
            return this.m_ptr;
        }

        /// <summary>
        /// Converts the kernel result pointer with NativeModule.ToPreflightResult and stores it
        /// through Reset, which handles both the release and the new reference.
        /// </summary>
        public unsafe global::Velmelia.Interop.Persona.PreflightResultHandle op_Assign(global::Kernel.KernelPreflightResult* ptr)
        {
            this.Reset(NativeModule.ToPreflightResult(ptr));
            // Ensures the object is not released prematurely.
            GC.KeepAlive(this);
            return this;
        }

        /// <summary>
        /// Clears the handle whatever pointer is passed in.
        /// </summary>
        public unsafe global::Velmelia.Interop.Persona.PreflightResultHandle op_Assign(void* ptr)
        {
            this.Reset(null);
            return this;
        }

        #endregion

        /// <summary>
        /// Null or a result pointer this handle holds a reference to.
        /// </summary>
        private unsafe Velmelia.Interop.Persona.PreflightResult* m_ptr;
    }



    namespace Data
    {
        /// <summary>
        /// Bindable row for one preflight result. It carries status, message, tooltips, page
        /// number, fix state and its locate and fix commands, and holds the native result through a
        /// handle.
        /// </summary>
        public class PreflightResultViewModel : INotifyPropertyChanged, IDisposable
        {
            #region INotifyPropertyChanged

            /// <summary>
            /// Raised by OnPropertyChanged with the property name, so bindings refresh only the
            /// property that changed.
            /// </summary>
            public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Notifies the observers of a change of property.
            /// </summary>
            /// <param name="sender">Sender passed to the observers.</param>
            /// <param name="e"></param>
            protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // The delegate is copied to a local first, so a handler that unsubscribes between
                // the null check and the call cannot make the invocation hit null.
                var action = this.PropertyChanged;

                if (action != null)
                    action(sender, e);
            }

            /// <summary>
            /// Always reports this object as the sender, whatever object is asking for the
            /// notification.
            /// </summary>
            protected virtual void OnPropertyChanged(string propertyName)
            {
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            #endregion

            /// <summary>
            /// Clears the held native result through the handle's op_Assign((void*)null), which
            /// releases the reference if one is held.
            /// </summary>
            private unsafe void EnsureReleased()
            {
                m_result.op_Assign((void*)null);
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Setting the current value again raises no PropertyChanged, and the same rule holds
            /// for every property below.
            /// </summary>
            public virtual PreflightResultStatus Status
            {
                get
                {
                    return this.m_status;
                }
                set
                {
                    if (this.m_status != value)
                    {
                        this.m_status = value;
                        this.OnPropertyChanged("Status");
                    }
                }
            }

            public virtual string Message
            {
                get
                {
                    return this.m_mesage;
                }
                set
                {
                    // String comparison here is by value, so assigning an equal but separate
                    // string raises no notification, while null and an empty string count as
                    // different.
                    if (this.m_mesage != value)
                    {
                        this.m_mesage = value;
                        this.OnPropertyChanged("Message");
                    }
                }
            }

            public virtual string ToolTip
            {
                get
                {
                    return this.m_tooltip;
                }
                set
                {
                    if (this.m_tooltip != value)
                    {
                        this.m_tooltip = value;
                        this.OnPropertyChanged("ToolTip");
                    }
                }
            }

            public virtual string PageNumber
            {
                get
                {
                    return this.m_pageNumber;
                }
                set
                {
                    if (this.m_pageNumber != value)
                    {
                        this.m_pageNumber = value;
                        this.OnPropertyChanged("PageNumber");
                    }
                }
            }

            public virtual string PageNumberToolTip
            {
                get
                {
                    return this.m_pageNumberToolTip;
                }
                set
                {
                    if (this.m_pageNumberToolTip != value)
                    {
                        this.m_pageNumberToolTip = value;
                        this.OnPropertyChanged("PageNumberToolTip");
                    }
                }
            }

            /// <summary>
            /// Notifies only on a true/false change; the MarshalAs attributes affect only how the
            /// value crosses into native code.
            /// </summary>
            public virtual bool CanFix
            {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    return this.m_canFix;
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    if (this.m_canFix != value)
                    {
                        this.m_canFix = value;
                        this.OnPropertyChanged("CanFix");
                    }
                }
            }

            public virtual bool PendingFix
            {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    return this.m_pendingFix;
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    if (this.m_pendingFix != value)
                    {
                        this.m_pendingFix = value;
                        this.OnPropertyChanged("PendingFix");
                    }
                }
            }

            #region Collection properties

            /// <summary>
            /// Compared by reference, so only a different command instance raises LocateCommand;
            /// the same holds for FixCommand.
            /// </summary>
            public virtual ICommand LocateCommand
            {
                get
                {
                    return this.m_locateCommand;
                }
                set
                {
                    if (object.ReferenceEquals(m_locateCommand, value) == false)
                    {
                        this.m_locateCommand = value;
                        this.OnPropertyChanged("LocateCommand");
                    }
                }
            }

            public virtual ICommand FixCommand
            {
                get
                {
                    return this.m_fixCommand;
                }
                set
                {
                    if (object.ReferenceEquals(m_fixCommand, value) == false)
                    {
                        this.m_fixCommand = value;
                        this.OnPropertyChanged("FixCommand");
                    }
                }
            }

            #endregion

            #region Disposal

            /// <summary>Performs tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                // The finally block disposes the handle even when EnsureReleased throws; after a
                // normal clear the handle is already empty, so its Dispose has nothing left to
                // release. Calls with disposing false do nothing.
                if (disposing)
                {
                    try
                    {
                        // Release the unmanaged handle.
                        this.EnsureReleased();
                    }
                    finally
                    {
                        ((IDisposable)this.m_result).Dispose();
                    }
                }
            }

            /// <summary>Releases all resources used by this object.</summary>
            public void Dispose()
            {
                this.Dispose(true);
                // Suppress finalization of this object to prevent the GC from putting the object on the finalization queue.
                System.GC.SuppressFinalize(this);
                // Ensures the object is not released prematurely.
                System.GC.KeepAlive(this);
            }

            #endregion

            /// <summary>
            /// The view model's own handle; Dispose(true) clears it and then disposes it.
            /// </summary>
            internal readonly Velmelia.Interop.Persona.PreflightResultHandle m_result;

            PreflightResultStatus m_status;
            string m_mesage;
            string m_tooltip;
            string m_pageNumber;
            string m_pageNumberToolTip;
            bool m_canFix;
            bool m_pendingFix;
            ICommand m_locateCommand;
            ICommand m_fixCommand;
        }
    }


    namespace Data
    {
        /// <summary>
        /// Bindable entry in the profile list; besides real profiles, an entry can mark a category
        /// header or a separator through its flags.
        /// </summary>
        public class PreflightProfileViewModel : INotifyPropertyChanged, IDisposable
        {
            #region INotifyPropertyChanged

            public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Notifies the observers of a change of property.
            /// </summary>
            /// <param name="sender">Sender passed to the observers.</param>
            /// <param name="e"></param>
            protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                var action = this.PropertyChanged;

                if (action != null)
                    action(sender, e);
            }

            protected virtual void OnPropertyChanged(string propertyName)
            {
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            #endregion

            /// <summary>
            /// Clears the held profile through op_Assign((void*)null); the handle's own Dispose
            /// runs afterwards in Dispose(bool).
            /// </summary>
            private unsafe void EnsureReleased()
            {
                m_profile.op_Assign((void*)null);
                GC.KeepAlive(this);
            }

            public virtual string Name
            {
                get
                {
                    return this.m_name;
                }
                set
                {
                    if (this.m_name != value)
                    {
                        this.m_name = value;
                        this.OnPropertyChanged("Name");
                    }
                }
            }

            /// <summary>
            /// Set for entries that head a category rather than name a profile; it notifies only on
            /// change.
            /// </summary>
            public virtual bool IsCategoryHeader
            {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    return this.m_header;
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    if (this.m_header != value)
                    {
                        this.m_header = value;
                        this.OnPropertyChanged("IsCategoryHeader");
                    }
                }
            }

            /// <summary>
            /// Set for entries that only separate groups in the list.
            /// </summary>
            public virtual bool IsSeparator
            {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    return this.m_separator;
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    if (this.m_separator != value)
                    {
                        this.m_separator = value;
                        this.OnPropertyChanged("IsSeparator");
                    }
                }
            }

            #region Disposal

            /// <summary>Performs tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                // The finally block makes sure the profile handle is disposed even if clearing it
                // throws.
                if (disposing)
                {
                    try
                    {
                        // Release the unmanaged handle.
                        this.EnsureReleased();
                    }
                    finally
                    {
                        ((IDisposable)this.m_profile).Dispose();
                    }
                }
            }

            /// <summary>Releases all resources used by this object.</summary>
            public void Dispose()
            {
                this.Dispose(true);
                // Suppress finalization of this object to prevent the GC from putting the object on the finalization queue.
                System.GC.SuppressFinalize(this);
                // Ensures the object is not released prematurely.
                System.GC.KeepAlive(this);
            }

            #endregion

            /// <summary>
            /// Owned by this view model and disposed together with it.
            /// </summary>
            internal readonly Velmelia.Interop.Persona.PreflightProfileHandle m_profile;

            string m_name;
            bool m_header;
            bool m_separator;
        }
    }


    namespace Data
    {
        /// <summary>
        /// Implementation of datasource that holds the view models used by the bound preflight page.
        /// </summary>
        public partial class PreflightPageDataSource : DataSourceWithTool
        {
            /// <summary>
            /// Creates the results handle and all commands, then subscribes to the InteropService
            /// notifications. Any exception before the end leaves keepAlive false, so the finally
            /// block disposes the base before the exception propagates.
            /// </summary>
            public PreflightPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
                : base(serviceProvider)
            {
                // Becomes true only after the last subscription succeeds; it is the sole signal
                // that construction completed.
                bool keepAlive = false;
                try
                {
                    m_results = new PreflightResultsHandle();
                    // The create and manage preset commands get a can-execute check tied to the
                    // current document; the other commands are always enabled.
                    m_createPresetCommand = new DelegateCommand(OnCreatePreset, CanCreatePreset);
                    m_managePresetsCommand = new DelegateCommand(OnManagePresets, CanManagePresets);
                    m_setSortOrderCommand = new DelegateCommand(OnSetSortOrderCommand);
                    m_checkNowCommand = new DelegateCommand(OnCheckNow);
                    m_locateCommand = new DelegateCommand(OnLocate);
                    m_fixCommand = new DelegateCommand(OnFix);

                    // GetService is trusted to return the service; the subscriptions below tie
                    // results and profile refreshes to the service's notifications.
                    Velmelia.Interop.Persona.Services.InteropService preflightService = GetService<Velmelia.Interop.Persona.Services.InteropService>();
                    preflightService.PreflightResultsUpdatedNotification += OnPreflightResultsUpdatedNotification;
                    preflightService.PreflightProfileChangedNotification += OnPreflightProfileChangedNotification;
                    // Reached only when every step above has succeeded.
                    keepAlive = true;
                }
                finally
                {
                    // As on the preflight status: a failed construction disposes the base.
                    if (!keepAlive)
                    {
                        base.Dispose(true);
                    }
                }
            }

            #region Properties

            /// <summary>
            /// Assignments through the property always count as user changes, so binding updates
            /// always reach OnTriggerChanged.
            /// </summary>
            public virtual PreflightTrigger Trigger
            {
                get
                {
                    return this.m_prefilghtTrigger;
                }
                set
                {
                    SetTrigger(value, true);
                }
            }

            /// <summary>
            /// A new value is stored, handled by OnTriggerChanged, then announced. The same value
            /// is handled again only for a user change. For example, with the trigger already X,
            /// SetTrigger(X, false) does nothing, and SetTrigger(X, true) calls
            /// OnTriggerChanged(true) without raising PropertyChanged.
            /// </summary>
            public void SetTrigger(PreflightTrigger value, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool user)
            {
                if (m_prefilghtTrigger != value)
                {
                    m_prefilghtTrigger = value;
                    // The handler runs before PropertyChanged, so observers of Trigger see the
                    // notification only after the change has been handled.
                    OnTriggerChanged(user);
                    OnPropertyChanged("Trigger");
                }
                else if (user)
                {
                    OnTriggerChanged(user);
                }
            }

            /// <summary>
            /// Binding writes always go through SetSelectedProfile with user set to true.
            /// </summary>
            public virtual PreflightProfileViewModel SelectedProfile
            {
                get
                {
                    return this.m_selectedProfile;
                }
                set
                {
                    SetSelectedProfile(value, true);
                }
            }

            /// <summary>
            /// Profiles are compared by reference, not by contents: a different view model instance
            /// with equal values still counts as a change. Re-selecting the same instance runs
            /// OnSelectedProfileChanged only when user is true.
            /// </summary>
            public void SetSelectedProfile(PreflightProfileViewModel value, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool user)
            {
                if (!ReferenceEquals(m_selectedProfile, value))
                {
                    m_selectedProfile = value;
                    OnSelectedProfileChanged(user);
                    OnPropertyChanged("SelectedProfile");
                }
                else if (user)
                {
                    OnSelectedProfileChanged(user);
                }
            }

            /// <summary>
            /// Only replacing the whole collection raises Profiles; adding or removing items
            /// notifies through the ObservableCollection's own events.
            /// </summary>
            public virtual ObservableCollection<PreflightProfileViewModel> Profiles
            {
                get
                {
                    return this.m_profileModels;
                }
                set
                {
                    if (!ReferenceEquals(m_profileModels, value))
                    {
                        this.m_profileModels = value;
                        this.OnPropertyChanged("Profiles");
                    }
                }
            }

            /// <summary>
            /// Like Profiles, this notifies only when a different collection instance is assigned.
            /// </summary>
            public virtual ObservableCollection<PreflightResultViewModel> Results
            {
                get
                {
                    return this.m_resultModels;
                }
                set
                {
                    if (!ReferenceEquals(m_resultModels, value))
                    {
                        this.m_resultModels = value;
                        this.OnPropertyChanged("Results");
                    }
                }
            }

            /// <summary>
            /// A new sort order refreshes the results before PropertyChanged is raised, so
            /// listeners see the re-sorted results.
            /// </summary>
            public virtual PreflightResultsSortOrder SortOrder
            {
                get
                {
                    return this.m_sortOrder;
                }
                set
                {
                    if (this.m_sortOrder != value)
                    {
                        this.m_sortOrder = value;
                        this.OnSortOrderChanged();
                        this.OnPropertyChanged("SortOrder");
                    }
                }
            }

            /// <summary>
            /// Re-sorting reuses the full results refresh instead of a separate path.
            /// </summary>
            void OnSortOrderChanged()
            {
                this.OnResultsUpdated();
            }

            /// <summary>
            /// Set by OnDocumentChanged to whether a current document exists; it notifies only on
            /// change.
            /// </summary>
            public virtual bool IsEnabled
            {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    return this.m_isEnabled;
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    if (this.m_isEnabled != value)
                    {
                        this.m_isEnabled = value;
                        this.OnPropertyChanged("IsEnabled");
                    }
                }
            }


            #region Collection properties

            /// <summary>
            /// The setters accept any ICommand, but OnDocumentChanged casts the create and manage
            /// preset commands back to DelegateCommand, so they must stay DelegateCommand
            /// instances.
            /// </summary>
            public virtual ICommand CreatePresetCommand
            {
                get
                {
                    return this.m_createPresetCommand;
                }
                set
                {
                    if (object.ReferenceEquals(m_createPresetCommand, value) == false)
                    {
                        this.m_createPresetCommand = value;
                        this.OnPropertyChanged("CreatePresetCommand");
                    }
                }
            }

            public virtual ICommand ManagePresetsCommand
            {
                get
                {
                    return this.m_managePresetsCommand;
                }
                set
                {
                    if (object.ReferenceEquals(m_managePresetsCommand, value) == false)
                    {
                        this.m_managePresetsCommand = value;
                        this.OnPropertyChanged("ManagePresetsCommand");
                    }
                }
            }

            public virtual ICommand SetSortOrderCommand
            {
                get
                {
                    return this.m_setSortOrderCommand;
                }
                set
                {
                    if (object.ReferenceEquals(m_setSortOrderCommand, value) == false)
                    {
                        this.m_setSortOrderCommand = value;
                        this.OnPropertyChanged("SetSortOrderCommand");
                    }
                }
            }

            /// <summary>
            /// Built in the constructor from OnCheckNow with no can-execute check, so it is always
            /// enabled.
            /// </summary>
            public virtual ICommand CheckNowCommand
            {
                get
                {
                    return this.m_checkNowCommand;
                }
                set
                {
                    if (object.ReferenceEquals(m_checkNowCommand, value) == false)
                    {
                        this.m_checkNowCommand = value;
                        this.OnPropertyChanged("CheckNowCommand");
                    }
                }
            }
            #endregion

            #endregion

            #region Event handlers

            /// <summary>
            /// Every profile-changed notification triggers a full profile refresh; the event
            /// arguments are not read.
            /// </summary>
            protected void OnPreflightProfileChangedNotification(object sender, PreflightProfileChangedNotificationEventArgs e)
            {
                this.OnPreflightProfileChanged();
            }

            /// <summary>
            /// Results notifications re-run the same refresh used for sorting and document changes;
            /// the arguments are ignored.
            /// </summary>
            protected void OnPreflightResultsUpdatedNotification(object sender, PreflightResultsUpdatedNotificationEventArgs e)
            {
                this.OnResultsUpdated();
            }


            #endregion

            #region Command Handlers

            /// <summary>
            /// Enabled only while a current document exists; OnDocumentChanged raises
            /// CanExecuteChanged so bound buttons ask again.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            protected bool CanCreatePreset(object @object)
            {
                return this.GetCurrentDocument() != null;
            }

            /// <summary>
            /// Uses the same document check as CanCreatePreset.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            protected bool CanManagePresets(object @object)
            {
                return this.GetCurrentDocument() != null;
            }

            /// <summary>
            /// The command parameter must be a boxed PreflightResultsSortOrder; a null parameter
            /// makes the unboxing cast throw. Assigning the same order again causes no refresh.
            /// </summary>
            protected void OnSetSortOrderCommand(object @object)
            {
                this.SortOrder = (PreflightResultsSortOrder)@object;
            }

            #endregion

            /// <summary>
            /// Runs on every document change: it updates the enabled state and the preset commands,
            /// then refreshes profiles and after that results.
            /// </summary>
            protected override void OnDocumentChanged()
            {
                // The conditional and comparison give the same bool as the null check alone: true
                // exactly when a current document exists.
                this.IsEnabled = (this.GetCurrentDocument() != null ? 1 : 0) != 0;

                ((DelegateCommand)this.m_createPresetCommand).RaiseCanExecuteChanged();
                ((DelegateCommand)this.m_managePresetsCommand).RaiseCanExecuteChanged();

                #region UpdatePreflightProfile

                // Profiles are refreshed before results, so the results refresh runs after the
                // profile update for the new document.
                OnPreflightProfileChanged();

                #endregion

                #region UpdatePreflightResults

                OnResultsUpdated();

                #endregion
            }

            /// <summary>
            /// Has an empty body; calling it changes nothing.
            /// </summary>
            public void Initialize()
            {
            }

            #region Disposal

            /// <summary>
            /// On the managed path, the base is disposed first and the results handle last. The
            /// finalizer path only forwards to the base and leaves the handle alone.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool managed)
            {
                if (managed)
                {
                    // The try is empty, so all teardown runs in finally blocks; on .NET Framework
                    // a thread abort does not interrupt code inside a finally block.
                    try
                    {
                    }
                    finally
                    {
                        // The inner finally disposes m_results even when base.Dispose(true)
                        // throws.
                        try
                        {
                            // Call the base Dispose method to signal all thats left to do is to release the CLR owned resources.
                            base.Dispose(true);
                        }
                        finally
                        {
                            // Release any disposable CLR owned objects managed by this object.
                            ((IDisposable)m_results).Dispose();
                        }
                    }
                }
                else
                {
                    // Managed members such as m_results are not touched on this path.
                    base.Dispose(false);
                }
            }

            #endregion

            #region Disposable data members

            /// <summary>
            /// Created in the constructor and owned by this data source; only the managed Dispose
            /// path disposes it.
            /// </summary>
            readonly PreflightResultsHandle m_results;

            #endregion

            #region Non disposable data members

            /// <summary>
            /// Stores the trigger for the Trigger property; only SetTrigger writes it.
            /// </summary>
            private PreflightTrigger m_prefilghtTrigger;
            /// <summary>
            /// The currently selected profile entry; only SetSelectedProfile writes it, and it is
            /// compared by reference.
            /// </summary>
            private PreflightProfileViewModel m_selectedProfile;
            private ObservableCollection<PreflightProfileViewModel> m_profileModels;
            private ObservableCollection<PreflightResultViewModel> m_resultModels;
            private PreflightResultsSortOrder m_sortOrder;
            private bool m_isEnabled;

            private ICommand m_createPresetCommand;
            private ICommand m_managePresetsCommand;
            private ICommand m_setSortOrderCommand;
            private ICommand m_checkNowCommand;

            /// <summary>
            /// Typed as DelegateCommand, unlike the fields above; built from OnLocate and OnFix
            /// with no can-execute check.
            /// </summary>
            private DelegateCommand m_locateCommand;
            private DelegateCommand m_fixCommand;

            #endregion
        }
    }
}
