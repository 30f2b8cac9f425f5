/*
 * Base for a parameter that mirrors a native reflected node and exposes its presentation state to
 * bound UI. Each settable property compares the new value with the stored one, returns early if
 * they are equal, and otherwise stores it and raises PropertyChanged with its own name. Tag and
 * Name also run a virtual hook between the store and the event, so an override acts before
 * listeners hear of the change. The native node is held through a counted pointer and the parent
 * item through a weak reference. PostSet forwards value sets to the node, and Dispose(true)
 * releases the node reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Windows;

namespace Velmelia.Interop.Persona
{
    public abstract partial class ParameterBase : IReflectedItem
    {
        private string m_description;

        private uint m_uid;

        private uint m_layoutId;

        private List<int> m_associatedIds;

        private bool m_showName;

        private bool m_canEditName;

        private bool m_enabled;

        private bool m_hidden;

        private TextWrapping m_labelTextWrapping;

        private TextTrimming m_labelTextTrimming;

        private string m_automationId;

        /// <summary>
        /// Readonly, so the holder object never changes; only the node inside it is replaced or
        /// cleared.
        /// </summary>
        private protected readonly CountedNativePointer m_reflected;

        private protected string m_name;

        private protected object m_tag;

        /// <summary>
        /// Weak, so a parameter does not keep its parent item alive.
        /// </summary>
        private protected readonly WeakReference<IReflectedItem> m_parent;

        /// <summary>
        /// Backing delegate for PropertyChanged; null while no handler is attached.
        /// </summary>
        private PropertyChangedEventHandler m_propertyChanged;

        private unsafe void ReleaseReflected()
        {
            // The cast selects the NativeSource2* overload, so the null goes through dhjp and then
            // Reset, which releases the held node if the result differs from it.
            this.m_reflected.op_Assign((Kernel.NativeSource2*)null);
            GC.KeepAlive(this);
        }

        public virtual string Description
        {
            get
            {
                return this.m_description;
            }
            set
            {
                // For strings == compares contents, so setting an equal but separate string raises
                // nothing.
                if (this.m_description == value)
                {
                    return;
                }
                this.m_description = value;
                this.OnPropertyChanged("Description");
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
                if (this.m_uid == value)
                {
                    return;
                }
                this.m_uid = value;
                this.OnPropertyChanged("Uid");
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
                if (this.m_layoutId == value)
                {
                    return;
                }
                this.m_layoutId = value;
                this.OnPropertyChanged("LayoutId");
            }
        }

        public virtual List<int> AssociatedIds
        {
            get
            {
                return this.m_associatedIds;
            }
            set
            {
                // For a List, == compares references, so changing the same list in place and
                // assigning it again raises no PropertyChanged.
                if (this.m_associatedIds == value)
                {
                    return;
                }
                this.m_associatedIds = value;
                this.OnPropertyChanged("AssociatedIds");
            }
        }

        public virtual bool ShowName
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_showName;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_showName == value)
                {
                    return;
                }
                this.m_showName = value;
                this.OnPropertyChanged("ShowName");
            }
        }

        public virtual bool CanEditName
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_canEditName;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_canEditName == value)
                {
                    return;
                }
                this.m_canEditName = value;
                this.OnPropertyChanged("CanEditName");
            }
        }

        public virtual bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_enabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_enabled == value)
                {
                    return;
                }
                this.m_enabled = value;
                this.OnPropertyChanged("IsEnabled");
            }
        }

        public virtual bool IsHidden
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hidden;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_hidden == value)
                {
                    return;
                }
                this.m_hidden = value;
                this.OnPropertyChanged("IsHidden");
            }
        }

        public virtual TextWrapping LabelTextWrapping
        {
            get
            {
                return this.m_labelTextWrapping;
            }
            set
            {
                if (this.m_labelTextWrapping == value)
                {
                    return;
                }
                this.m_labelTextWrapping = value;
                this.OnPropertyChanged("LabelTextWrapping");
            }
        }

        public virtual TextTrimming LabelTextTrimming
        {
            get
            {
                return this.m_labelTextTrimming;
            }
            set
            {
                if (this.m_labelTextTrimming == value)
                {
                    return;
                }
                this.m_labelTextTrimming = value;
                this.OnPropertyChanged("LabelTextTrimming");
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
                // On object, == compares references, so two separately boxed 5s count as a change
                // and do raise the hook and the event.
                if (this.m_tag == value)
                {
                    return;
                }
                this.m_tag = value;
                // The hook runs before the event, so handlers see whatever an override of
                // OnTagChanged has updated.
                this.OnTagChanged();
                this.OnPropertyChanged("Tag");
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
                if (this.m_automationId == value)
                {
                    return;
                }
                this.m_automationId = value;
                this.OnPropertyChanged("AutomationId");
            }
        }

        public virtual bool IsLabel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Always false here; a derived parameter that acts as a label overrides it.
                byte result = 0;
                return result != 0;
            }
        }

        public virtual string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                // The property setter always counts as a user edit; code that renames on its own
                // behalf calls SetName(value, false).
                this.SetName(value, true);
            }
        }

        public void SetName(string value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            // An unchanged name returns before the hook, so OnNameChanged and PropertyChanged run
            // only on a real change.
            if (this.m_name == value)
            {
                return;
            }
            this.m_name = value;
            this.OnNameChanged(user);
            this.OnPropertyChanged("Name");
        }

        public virtual IReflectedItem ParentItem
        {
            get
            {
                IReflectedItem result = null;
                // Returns null both when no parent was set and when the parent has since been
                // collected.
                if (this.m_parent.TryGetTarget(out result))
                {
                    GC.KeepAlive(this);
                    return result;
                }
                return default(IReflectedItem);
            }
            set
            {
                // Only the weak target is replaced; the previous parent is not notified.
                this.m_parent.SetTarget(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Empty hook, called by the Tag setter after a real change and before PropertyChanged.
        /// </summary>
        protected virtual void OnTagChanged()
        {
        }

        /// <summary>
        /// Empty hook, called from SetName after a real change, before PropertyChanged; a
        /// parameter that acts on a new name overrides it.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        /// <summary>
        /// Empty hook, called by a parameter after a real change of its value, or after any user
        /// set, before PropertyChanged.
        /// </summary>
        protected virtual void OnValueChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        /// <summary>
        /// Tells the node that a value was set on it: as a preview while the user is still
        /// dragging, otherwise as the final value.
        /// </summary>
        protected unsafe void PostSet([MarshalAs(UnmanagedType.U1)] bool preview)
        {
            // Passes the raw node pointer taken from the holder; the holder keeps its own
            // reference count, so no count is added for this call.
            Module1.PostSetReflectedNode(this.m_reflected.op_MemberSelection(), preview);
            GC.KeepAlive(this);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // handler; Combine and Remove build a new delegate each time instead of changing the
            // old one.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_propertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_propertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying to a local first means a handler removed on another thread after the null
            // check cannot make the call see null.
            PropertyChangedEventHandler propertyChangedEventHandler = this.m_propertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(value0, value1);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The sender is always this parameter, with the property name as given by the caller.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is touched, so the node reference is released only
            // through the public Dispose.
            if (!disposing)
            {
                return;
            }
            // The finally disposes the holder even if the release throws; its own Dispose calls
            // Reset(null), which does nothing when the pointer is already null.
            try
            {
                this.ReleaseReflected();
            }
            finally
            {
                ((IDisposable)this.m_reflected).Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Called after the release, so if Dispose(true) throws, finalization is not
            // suppressed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
