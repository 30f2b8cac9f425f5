/*
 * Contains a reference-counting handle around a native reflected separator and an abstract base
 * for reflected items. The base raises PropertyChanged whenever a setter stores a new value. The
 * handle casts a native object reference to a separator and adds a count for each pointer it takes
 * on. It drops a count for each pointer it lets go, so it holds exactly one count while it is
 * non-null. The item base owns one such handle in m_reflected and reaches its parent only through
 * a weak reference. Dispose(true) empties that handle and then disposes it.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    using Affinity;
    using Kernel;
    
    /// <summary>
    /// Owns one native reference count on the separator it points at, for as long as the pointer is
    /// non-null.
    /// </summary>
    unsafe class ReflectedSeparatorHandle : IDisposable
    {
        Affinity.ReflectedSeparator* m_ptr;
        public ReflectedSeparatorHandle(Kernel.NativeObjectRef* ptr)
        {
            // A null cast result leaves the handle empty and adds no reference.
            m_ptr = Velmelia.Interop.PersonaModule.ReflectedSeparator_Cast(ptr);
            if (m_ptr != null)
            {
                Velmelia.Interop.PersonaModule.Countable_AddRef((Countable*)m_ptr);
            }
            System.GC.KeepAlive(this);
        }
        
        [return: MarshalAs(UnmanagedType.I1)]
        public Boolean IsNull()
        {
            return m_ptr == null;
        }
        
        /// <summary>
        /// Returns the raw pointer without adding a count, so a caller must not use it after the
        /// handle is reassigned or disposed.
        /// </summary>
        public Affinity.ReflectedSeparator* op_MemberSelection()
        {
            return m_ptr;
        }
        
        public ReflectedSeparatorHandle op_Assign(Kernel.NativeObjectRef* ptr)
        {
            // Routes the cast result through Reset, so the old pointer loses its count and the new
            // one gains one.
            Reset(Velmelia.Interop.PersonaModule.ReflectedSeparator_Cast(ptr));
            System.GC.KeepAlive(this);
            return this;
        }
        
        /// <summary>
        /// Chosen for any void* argument, such as (void*)null. The pointer value is never read, and
        /// the handle is always emptied.
        /// </summary>
        public ReflectedSeparatorHandle op_Assign(void* ptr)
        {
            Reset(null);
            return this;
        }
        
        void Reset(Affinity.ReflectedSeparator* ptr)
        {
            // Assigning the pointer already held is skipped. Otherwise the DecRef could drop the
            // last count on the object just before the AddRef on that same object.
            if (m_ptr != ptr)
            {
                if (m_ptr != null)
                {
                    // The old count is dropped before the new pointer is stored and counted. For
                    // example, holding A and assigning B decrements A, stores B, then increments
                    // B.
                    Velmelia.Interop.PersonaModule.Countable_DecRef((Countable*)m_ptr);
                }
                m_ptr = ptr;
                if (ptr != null)
                {
                    Velmelia.Interop.PersonaModule.Countable_AddRef((Countable*)ptr);
                }
                System.GC.KeepAlive(this);
            }
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] Boolean disposing)
        {
            // Disposing and non-disposing calls both just drop the count.
            this.Reset(null);
        }
        
        public void Dispose()
        {
            // This is the standard dispose pattern: Dispose(true), then SuppressFinalize, with
            // KeepAlive holding the object reachable until both have returned.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    
    public abstract partial class ReflectedItemBase4 : IReflectedItem
    {
        string m_description;
        UInt32 m_uid;
        UInt32 m_layoutId;
        /// <summary>
        /// The setter compares by reference, so assigning a different list with equal contents
        /// still counts as a change.
        /// </summary>
        System.Collections.Generic.List<Int32> m_associatedIds;
        Boolean m_showName;
        Boolean m_canEditName;
        Boolean m_enabled;
        Boolean m_hidden;
        global::System.Windows.TextWrapping m_labelTextWrapping;
        global::System.Windows.TextTrimming m_labelTextTrimming;
        String m_automationId;
        /// <summary>
        /// The field is readonly, so the handle object itself never changes; only the pointer
        /// inside it changes, through op_Assign.
        /// </summary>
        private protected readonly ReflectedSeparatorHandle m_reflected;
        private protected String m_name;
        private protected Object m_tag;
        /// <summary>
        /// The reference is weak, so a child does not keep its parent alive, and ParentItem returns
        /// null once the parent has been collected.
        /// </summary>
        private protected readonly WeakReference<IReflectedItem> m_parent;
        /// <summary>
        /// Backing delegate for PropertyChanged; it is null while nobody is subscribed.
        /// </summary>
        PropertyChangedEventHandler m_propertyChanged;
        
        unsafe void ReleaseReflected()
        {
            // The cast to void* selects the overload that empties the handle without calling the
            // native cast.
            m_reflected.op_Assign((void*)null);
            System.GC.KeepAlive(this);
        }
        
        public virtual string Description
        {
            get
            {
                return this.m_description;
            }
            set
            {
                // Each setter here stores the value and raises PropertyChanged only when it
                // differs. Strings compare by value, so assigning an equal string raises nothing.
                if (this.m_description != value)
                {
                    this.m_description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        
        public virtual uint Uid
        {
            get
            {
                return this.m_uid;
            }
            set
            {
                if (this.m_uid != value)
                {
                    this.m_uid = value;
                    OnPropertyChanged("Uid");
                }
            }
        }
        
        public virtual uint LayoutId
        {
            get
            {
                return this.m_layoutId;
            }
            set
            {
                if (this.m_layoutId != value)
                {
                    this.m_layoutId = value;
                    OnPropertyChanged("LayoutId");
                }
            }
        }
        
        public virtual System.Collections.Generic.List<int> AssociatedIds
        {
            get
            {
                return this.m_associatedIds;
            }
            set
            {
                // This is a reference comparison: the same list instance, even one mutated in
                // place, raises no notification.
                if (!(this.m_associatedIds == value))
                {
                    this.m_associatedIds = value;
                    OnPropertyChanged("AssociatedIds");
                }
            }
        }
        
        public virtual bool ShowName
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return this.m_showName;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                if (this.m_showName != value)
                {
                    this.m_showName = value;
                    OnPropertyChanged("ShowName");
                }
            }
        }
        
        public virtual bool CanEditName
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return this.m_canEditName;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                if (this.m_canEditName != value)
                {
                    this.m_canEditName = value;
                    OnPropertyChanged("CanEditName");
                }
            }
        }
        
        public virtual bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return this.m_enabled;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                if (this.m_enabled != value)
                {
                    this.m_enabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }
        
        public virtual bool IsHidden
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return this.m_hidden;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                if (this.m_hidden != value)
                {
                    this.m_hidden = value;
                    OnPropertyChanged("IsHidden");
                }
            }
        }
        
        public virtual System.Windows.TextWrapping LabelTextWrapping
        {
            get
            {
                return this.m_labelTextWrapping;
            }
            set
            {
                if (this.m_labelTextWrapping != value)
                {
                    this.m_labelTextWrapping = value;
                    OnPropertyChanged("LabelTextWrapping");
                }
            }
        }
        
        public virtual System.Windows.TextTrimming LabelTextTrimming
        {
            get
            {
                return this.m_labelTextTrimming;
            }
            set
            {
                if (this.m_labelTextTrimming != value)
                {
                    this.m_labelTextTrimming = value;
                    OnPropertyChanged("LabelTextTrimming");
                }
            }
        }
        
        public virtual object Tag
        {
            get
            {
                return this.m_tag;
            }
            set
            {
                // Object != compares references, so a newly boxed value equal to the current one
                // still counts as a change. OnTagChanged runs before PropertyChanged listeners are
                // told.
                if (this.m_tag != value)
                {
                    this.m_tag = value;
                    OnTagChanged();
                    OnPropertyChanged("Tag");
                }
            }
        }
        
        public virtual string AutomationId
        {
            get
            {
                return this.m_automationId;
            }
            set
            {
                if (this.m_automationId != value)
                {
                    this.m_automationId = value;
                    OnPropertyChanged("AutomationId");
                }
            }
        }
        
        public virtual bool IsLabel
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                // Base items never report themselves as labels; subclasses may override this.
                return false;
            }
        }
        
        public virtual String Name
        {
            get
            {
                return m_name;
            }
            set
            {
                // The property always passes user = true to SetName, which forwards that flag to
                // OnNameChanged.
                SetName(value, true);
            }
        }
        
        public void SetName(String value, [MarshalAs(UnmanagedType.I1)] Boolean user)
        {
            // Names equal by string value skip both notifications; when the name does change,
            // OnNameChanged runs before PropertyChanged.
            if (m_name != value)
            {
                m_name = value;
                OnNameChanged(user);
                OnPropertyChanged("Name");
            }
        }
        
        public virtual IReflectedItem ParentItem
        {
            get
            {
                IReflectedItem parent = null;
                // TryGetTarget fails both when no parent was set and when the parent has been
                // collected, and either case returns null.
                if (m_parent.TryGetTarget(out parent))
                {
                    System.GC.KeepAlive(this);
                    return parent;
                }
                return null;
            }
            set
            {
                // SetTarget accepts null, which clears the parent.
                m_parent.SetTarget(value);
                System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// An empty hook that the Tag setter calls before raising PropertyChanged.
        /// </summary>
        protected virtual void OnTagChanged()
        {
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose handlers while Combine or Remove rebuilds the delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_propertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(this.m_propertyChanged, value);
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_propertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(this.m_propertyChanged, value);
                System.GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
        {
            // The delegate field is read once and the call is skipped when it is null; the invoke
            // does not hold the add/remove lock.
            this.m_propertyChanged?.Invoke(value0, value1);
        }
        
        protected virtual void OnPropertyChanged(System.String propertyName)
        {
            // The sender is always this item. A subclass can override either this method or
            // raise_PropertyChanged to change how notifications go out.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] Boolean disposing)
        {
            // Only the disposing path touches the handle. The finally makes sure the handle is
            // disposed even if emptying it throws.
            if (disposing)
            {
                try
                {
                    this.ReleaseReflected();
                }
                finally
                {
                    m_reflected.Dispose();
                }
            }
        }
        
        public void Dispose()
        {
            // Same dispose pattern as the handle: release, suppress finalization, then keep this
            // object alive to the end.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
