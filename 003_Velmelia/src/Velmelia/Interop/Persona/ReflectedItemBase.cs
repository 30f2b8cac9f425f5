/*
 * Holds the state that each reflected item shares with its bound views: text, ids, flags, label
 * layout, a tag, a name, a weak parent link and a native handle. Each settable property writes its
 * field and raises PropertyChanged only when the new value differs, so setting an equal value
 * stays silent. Name and Tag call their hooks first and raise the event after. The small bases at
 * the end add empty hooks or turn IsLabel on. Dispose(true) clears the native handle and then
 * disposes it, while Dispose(false) releases nothing.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Kernel;
using Affinity;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows;
namespace Velmelia.Interop.Persona
{
    public abstract partial class ReflectedItemBase : IReflectedItem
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
        /// Handle to the native item; it is readonly and created in the constructor, so it is never
        /// null, and Dispose(true) clears and then disposes it.
        /// </summary>
        private protected readonly NativeReflectedHandle m_reflected;
        private protected string m_name;
        private protected object m_tag;
        /// <summary>
        /// A weak link, so a child does not keep its parent alive; the constructor creates it with
        /// no target and the ParentItem setter retargets it.
        /// </summary>
        private protected readonly WeakReference<IReflectedItem> m_parent;
        /// <summary>
        /// Backing delegate of PropertyChanged; add and remove change it under a lock, and
        /// raise_PropertyChanged reads it once per raise.
        /// </summary>
        private PropertyChangedEventHandler m_propertyChanged;
        /// <summary>
        /// The handle starts empty; the item starts enabled and without a parent.
        /// </summary>
        protected ReflectedItemBase()
        {
            m_reflected = new NativeReflectedHandle();
            m_parent = new WeakReference<IReflectedItem>(null);
            m_enabled = true;
        }
        /// <summary>
        /// Assigns a null pointer to the handle; Dispose(true) calls this before it disposes the
        /// handle.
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
                // String != compares contents, so setting an equal string raises nothing.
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
                // PopupDataSourceWithReflection.NamesAny looks this value up in the engine's list
                // of changed uids to decide whether its bindings read the dictionary again.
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
                // Compared by reference: adding to or removing from the current list raises
                // nothing; only assigning a different list object does.
                if (m_associatedIds != value)
                {
                    m_associatedIds = value;
                    this.OnPropertyChanged("AssociatedIds");
                }
            }
        }
        public virtual bool ShowName
        {
            // MarshalAs U1 makes the bool a single byte when it crosses to native code; the other
            // bool members use the same form.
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
                // This flag starts true from the constructor, while the other flags start false.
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
                // Object != compares references, so a boxed value equal to the current one, such
                // as a second boxed 5, still counts as a change and raises the event.
                if (m_tag != value)
                {
                    m_tag = value;
                    // OnTagChanged runs before PropertyChanged, so a handler sees any state the
                    // override has already updated.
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
        /// This is false here; ReflectedLabelBase overrides it to true, so only items derived from
        /// that base report themselves as labels.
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
                // A set through the property counts as made by the user: it passes true to
                // SetName.
                this.SetName(value, true);
            }
        }
        /// <summary>
        /// Other callers can pass false, so an OnNameChanged override can tell the two kinds of
        /// change apart. Example: with m_name "A", SetName("B", false) stores "B", calls
        /// OnNameChanged(false) and raises PropertyChanged("Name"); a following SetName("B", true)
        /// does nothing, hook included.
        /// </summary>
        public void SetName(string value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (m_name != value)
            {
                m_name = value;
                this.OnNameChanged(user);
                this.OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Returns null both when no parent was ever set and when the parent has already been
        /// collected.
        /// </summary>
        public virtual IReflectedItem ParentItem
        {
            get
            {
                IReflectedItem parentItem = null;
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
                // Setting null clears the link.
                m_parent.SetTarget(value);
                GC.KeepAlive(this);
            }
        }
        protected virtual void OnTagChanged()
        {
        }
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so add and remove calls made at the same time
            // cannot lose a handler.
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
            // Reading the field once into a local keeps the null check and the call on the same
            // delegate, even if a handler is removed meanwhile.
            PropertyChangedEventHandler _handler = m_propertyChanged;
            if (_handler != null)
            {
                _handler(value0, value1);
            }
        }
        /// <summary>
        /// Every setter above goes through here; a derived item can override this method or
        /// raise_PropertyChanged to change how the event is sent.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released here.
            if (disposing)
            {
                try
                {
                    // The finally disposes the handle even if clearing it throws.
                    this.ReleaseReflected();
                }
                finally
                {
                    ((IDisposable)m_reflected).Dispose();
                }
            }
        }
        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization; ReflectedCategory's override
        /// disposes its child items before it calls the base with true.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// An item that holds one value: the value's setter calls OnValueChanged with whether the user
    /// made the change, before the property change is raised.
    /// </summary>
    public abstract class ReflectedValueItemBase : ReflectedItemBase
    {
        protected virtual void OnValueChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    /// <summary>
    /// An item that only shows something (text, an image) and takes no input.
    /// </summary>
    public abstract class ReflectedLabelBase : ReflectedItemBase
    {
        /// <summary>
        /// Always true, so every item derived from this base reports itself as a label.
        /// </summary>
        public override bool IsLabel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
        }
    }

    /// <summary>
    /// An item that offers a list of entries with one current entry, told to OnCurrentItemChanged.
    /// </summary>
    public abstract class ListReflectedItemBase : ReflectedItemBase
    {
        protected virtual void OnCurrentItemChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    /// <summary>
    /// The base of the reflected items that act as view models of their own control.
    /// </summary>
    public abstract class ReflectedItemViewModelBase : ReflectedItemBase
    {
    }

    /// <summary>
    /// A view-model item that holds one value, told to OnValueChanged.
    /// </summary>
    public abstract class ReflectedItemViewModel : ReflectedItemViewModelBase
    {
        protected virtual void OnValueChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    /// <summary>
    /// A view-model item that offers a list with one current entry, told to OnCurrentItemChanged.
    /// </summary>
    public abstract class ReflectedListViewModelBase : ReflectedItemViewModelBase
    {
        protected virtual void OnCurrentItemChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }
}
