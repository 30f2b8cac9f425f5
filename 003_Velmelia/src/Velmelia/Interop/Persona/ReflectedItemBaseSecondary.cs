/*
 * Forms an abstract base for items that show a native object, holding display and state values
 * such as name, description, ids, visibility, label wrapping and trimming. Every setter stores the
 * value and raises PropertyChanged with the property's name only when the new value differs, so
 * assigning the same value is silent. Name and Tag also run a hook first: OnNameChanged, with a
 * flag for whether the user made the change, and OnTagChanged. The native object is held through a
 * CountedPointer, whose reference is dropped and then disposed when Dispose is called. The parent
 * is held only through a weak reference.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows;
namespace Velmelia.Interop.Persona
{
    public abstract partial class ReflectedItemBaseSecondary : IReflectedItem
    {
        private string m_description;
        private uint m_uid;
        private uint m_layoutId;
        private List<int> m_associatedIds;
        private bool m_showName;
        private bool m_canEditName;
        private bool m_enabled;
        private bool m_hidden;
        private System.Windows.TextWrapping m_labelTextWrapping;
        private System.Windows.TextTrimming m_labelTextTrimming;
        private string m_automationId;
        /// <summary>
        /// Readonly means the wrapper itself is never replaced, only the native pointer inside it.
        /// ReleaseReflected clears that pointer, and Dispose then disposes the wrapper.
        /// </summary>
        private protected readonly CountedPointer m_reflected;
        private protected string m_name;
        private protected object m_tag;
        /// <summary>
        /// A weak reference, so this item does not keep its parent alive; once the parent is
        /// collected, ParentItem returns null.
        /// </summary>
        private protected readonly WeakReference<IReflectedItem> m_parent;
        private PropertyChangedEventHandler m_propertyChanged;
        /// <summary>
        /// Passing null to op_Assign(void*) makes the wrapper release its reference to the native
        /// object while the wrapper stays usable.
        /// </summary>
        private unsafe void ReleaseReflected()
        {
            void* none = null;
            m_reflected.op_Assign(none);
            GC.KeepAlive(this);
        }
        public virtual string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                // For strings, != compares contents, so assigning an equal string held in a
                // different instance raises no event.
                if (m_description != value)
                {
                    m_description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }
        public virtual uint Uid
        {
            get
            {
                return m_uid;
            }
            set
            {
                if (m_uid != value)
                {
                    m_uid = value;
                    this.OnPropertyChanged("Uid");
                }
            }
        }
        public virtual uint LayoutId
        {
            get
            {
                return m_layoutId;
            }
            set
            {
                if (m_layoutId != value)
                {
                    m_layoutId = value;
                    this.OnPropertyChanged("LayoutId");
                }
            }
        }
        public virtual List<int> AssociatedIds
        {
            get
            {
                return m_associatedIds;
            }
            set
            {
                // Lists are compared by reference. Adding items to the list already held raises no
                // event; only assigning a different list instance does.
                if (m_associatedIds != value)
                {
                    m_associatedIds = value;
                    this.OnPropertyChanged("AssociatedIds");
                }
            }
        }
        public virtual bool ShowName
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_showName;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_showName != value)
                {
                    m_showName = value;
                    this.OnPropertyChanged("ShowName");
                }
            }
        }
        public virtual bool CanEditName
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_canEditName;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_canEditName != value)
                {
                    m_canEditName = value;
                    this.OnPropertyChanged("CanEditName");
                }
            }
        }
        public virtual bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_enabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_enabled != value)
                {
                    m_enabled = value;
                    this.OnPropertyChanged("IsEnabled");
                }
            }
        }
        public virtual bool IsHidden
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_hidden;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_hidden != value)
                {
                    m_hidden = value;
                    this.OnPropertyChanged("IsHidden");
                }
            }
        }
        public virtual TextWrapping LabelTextWrapping
        {
            get
            {
                return m_labelTextWrapping;
            }
            set
            {
                if (m_labelTextWrapping != value)
                {
                    m_labelTextWrapping = value;
                    this.OnPropertyChanged("LabelTextWrapping");
                }
            }
        }
        public virtual TextTrimming LabelTextTrimming
        {
            get
            {
                return m_labelTextTrimming;
            }
            set
            {
                if (m_labelTextTrimming != value)
                {
                    m_labelTextTrimming = value;
                    this.OnPropertyChanged("LabelTextTrimming");
                }
            }
        }
        public virtual object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                // For object, != compares references. Two separately boxed 5s therefore count as
                // different and raise OnTagChanged and PropertyChanged, while assigning the same
                // instance again raises neither.
                if (m_tag != value)
                {
                    m_tag = value;
                    this.OnTagChanged();
                    this.OnPropertyChanged("Tag");
                }
            }
        }
        public virtual string AutomationId
        {
            get
            {
                return m_automationId;
            }
            set
            {
                if (m_automationId != value)
                {
                    m_automationId = value;
                    this.OnPropertyChanged("AutomationId");
                }
            }
        }
        /// <summary>
        /// Always false in this class; only a derived override can report a label.
        /// </summary>
        public virtual bool IsLabel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }
        public virtual string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                // Any assignment through the property counts as a user edit; other code calls
                // SetName with false to mark the change as not made by the user.
                this.SetName(value, true);
            }
        }
        public void SetName(string value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (m_name != value)
            {
                // The field is set before OnNameChanged and PropertyChanged run, so both already
                // see the new name.
                m_name = value;
                this.OnNameChanged(user);
                this.OnPropertyChanged("Name");
            }
        }
        public virtual IReflectedItem ParentItem
        {
            get
            {
                IReflectedItem parentItem = null;
                // If the parent has been collected, the out value stays null and null is returned.
                if (m_parent.TryGetTarget(out parentItem))
                {
                    GC.KeepAlive(this);
                    return parentItem;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Replaces the target of the existing weak reference rather than creating a new
                // one, so assigning null just forgets the parent.
                m_parent.SetTarget(value);
                GC.KeepAlive(this);
            }
        }
        protected virtual void OnTagChanged()
        {
        }
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes add and remove lock on this instance, so two subscribers added at
            // once cannot lose one another in Delegate.Combine.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_propertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_propertyChanged, value);
                GC.KeepAlive(this);
            }
        }
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the field to a local first means a remove that runs between the null check
            // and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler _handler = m_propertyChanged;
            if (_handler != null)
            {
                _handler(value0, value1);
            }
        }
        /// <summary>
        /// Every property setter in this class reports its change through this method, with this
        /// instance as the sender.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose releases the native reference; when disposing is false,
            // this method does nothing.
            if (disposing)
            {
                // The finally block disposes the CountedPointer even if clearing its pointer
                // throws.
                try
                {
                    this.ReleaseReflected();
                }
                finally
                {
                    ((IDisposable)m_reflected).Dispose();
                }
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(true) has already released the native reference, so any finalizer defined
            // for this object no longer needs to run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
