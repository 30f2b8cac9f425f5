/*
 * Base for a reflected item that mirrors a native object through a ReflectedHandle and exposes
 * editable display state to data binding. Every settable property stores into its own private
 * field and raises PropertyChanged with the property's name only when the new value differs from
 * the stored one, so reassigning the same value is silent. Name is routed through SetName, which
 * also calls OnNameChanged, and Tag calls the OnTagChanged hook before its event. The parent link
 * is weak, and Dispose(true) clears the native handle before disposing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
    public abstract partial class ReflectedItemBase2 : IReflectedItem
    {
        /// <summary>
        /// Readonly: the same handle object is used for the item's whole life, first by
        /// ReleaseReflected and then by Dispose.
        /// </summary>
        private protected readonly ReflectedHandle m_reflected;

        private protected string m_name;

        private protected object m_tag;

        /// <summary>
        /// Weak, so the item does not keep its parent alive, and ParentItem returns null once the
        /// parent has been collected. The field is readonly, but its target is replaced through
        /// SetTarget.
        /// </summary>
        private protected readonly WeakReference<IReflectedItem> m_parent;
        private string m_description;
        private uint m_uid;
        private uint m_layoutId;
        /// <summary>
        /// Holds a list reference: the AssociatedIds setter compares instances, so adding to the
        /// current list raises no event.
        /// </summary>
        private System.Collections.Generic.List<int> m_associatedIds;
        private bool m_showName;
        private bool m_canEditName;
        private bool m_enabled;
        private bool m_hidden;
        private System.Windows.TextWrapping m_labelTextWrapping;
        private System.Windows.TextTrimming m_labelTextTrimming;
        private string m_automationId;

        /// <summary>
        /// Hands a null pointer to the handle's void-pointer op_Assign overload; Dispose(true)
        /// calls this before it disposes the handle.
        /// </summary>
        private unsafe void ReleaseReflected() {
            m_reflected.op_Assign((void*)null);
            System.GC.KeepAlive(this);
        }

        public unsafe virtual string Description {
            get
            {
                return this.m_description;
            }
            set
            {
                {
                    // String != compares contents, so setting an equal but separate string raises
                    // nothing.
                    if (m_description != value)
                    {
                        m_description = value;
                        OnPropertyChanged(nameof(Description));
                    }
                }
            }
        }

        public unsafe virtual uint Uid {
            get
            {
                return this.m_uid;
            }
            set
            {
                {
                    // With Uid at 7, setting 7 again matches the stored value and raises no event.
                    if (m_uid != value)
                    {
                        m_uid = value;
                        OnPropertyChanged(nameof(Uid));
                    }
                }
            }
        }

        public unsafe virtual uint LayoutId {
            get
            {
                return this.m_layoutId;
            }
            set
            {
                {
                    if (m_layoutId != value)
                    {
                        m_layoutId = value;
                        OnPropertyChanged(nameof(LayoutId));
                    }
                }
            }
        }

        public unsafe virtual System.Collections.Generic.List<int> AssociatedIds {
            get
            {
                return this.m_associatedIds;
            }
            set
            {
                {
                    // This is a reference comparison: a new list holding the same ids, such as a
                    // second [1, 2] replacing a list [1, 2], still counts as a change.
                    if (m_associatedIds != value)
                    {
                        m_associatedIds = value;
                        OnPropertyChanged(nameof(AssociatedIds));
                    }
                }
            }
        }

        public unsafe virtual bool ShowName {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return this.m_showName;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                {
                    if (m_showName != value)
                    {
                        m_showName = value;
                        OnPropertyChanged(nameof(ShowName));
                    }
                }
            }
        }

        public unsafe virtual bool CanEditName {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return this.m_canEditName;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                {
                    if (m_canEditName != value)
                    {
                        m_canEditName = value;
                        OnPropertyChanged(nameof(CanEditName));
                    }
                }
            }
        }

        public unsafe virtual bool IsEnabled {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return this.m_enabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                {
                    if (m_enabled != value)
                    {
                        m_enabled = value;
                        OnPropertyChanged(nameof(IsEnabled));
                    }
                }
            }
        }

        public unsafe virtual bool IsHidden {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return this.m_hidden;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                {
                    if (m_hidden != value)
                    {
                        m_hidden = value;
                        OnPropertyChanged(nameof(IsHidden));
                    }
                }
            }
        }

        public unsafe virtual System.Windows.TextWrapping LabelTextWrapping {
            get
            {
                return this.m_labelTextWrapping;
            }
            set
            {
                {
                    if (m_labelTextWrapping != value)
                    {
                        m_labelTextWrapping = value;
                        OnPropertyChanged(nameof(LabelTextWrapping));
                    }
                }
            }
        }

        public unsafe virtual System.Windows.TextTrimming LabelTextTrimming {
            get
            {
                return this.m_labelTextTrimming;
            }
            set
            {
                {
                    if (m_labelTextTrimming != value)
                    {
                        m_labelTextTrimming = value;
                        OnPropertyChanged(nameof(LabelTextTrimming));
                    }
                }
            }
        }

        public unsafe virtual object Tag {
            get
            {
                return this.m_tag;
            }
            set
            {
                {
                    // object != compares references, so two separately boxed 5s differ and raise
                    // the event again, while the same boxed instance does not.
                    if (m_tag != value)
                    {
                        m_tag = value;
                        // OnTagChanged runs first, so an override sees the new m_tag before any
                        // PropertyChanged listener does.
                        OnTagChanged();
                        OnPropertyChanged(nameof(Tag));
                    }
                }
            }
        }

        public unsafe virtual string AutomationId {
            get
            {
                return this.m_automationId;
            }
            set
            {
                {
                    // Null and an empty string count as different values here, so switching
                    // between them notifies.
                    if (m_automationId != value)
                    {
                        m_automationId = value;
                        OnPropertyChanged(nameof(AutomationId));
                    }
                }
            }
        }

        /// <summary>
        /// Fixed to false here; the property is virtual, so a derived type can answer true.
        /// </summary>
        public virtual bool IsLabel {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public unsafe virtual string Name {
            get
            {
                return this.m_name;
            }
            set
            {
                {
                    {
                        // Assignments through the property are always reported to OnNameChanged
                        // with user set to true.
                        SetName(value, true);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same equality test as the other setters. On a change, the field is stored
        /// before OnNameChanged(user) runs, and then PropertyChanged fires for Name.
        /// </summary>
        public unsafe void SetName(string value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool user) {
            {
                if (m_name != value)
                {
                    m_name = value;
                    OnNameChanged(user);
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        public unsafe virtual IReflectedItem ParentItem {
            get
            {
                {
                    IReflectedItem target;
                    // TryGetTarget is false both after the parent is collected and when no parent
                    // or null was stored, and each of these cases returns null.
                    if (this.m_parent.TryGetTarget(out target))
                    {
                        System.GC.KeepAlive(this);
                        return target;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                {
                    // Storing null is allowed and makes the getter return null.
                    this.m_parent.SetTarget(value);
                    System.GC.KeepAlive(this);
                }
            }
        }

        protected virtual void OnTagChanged() {
        }
        /// <summary>
        /// Backing delegate for PropertyChanged; it is null while no handler is subscribed.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler m_propertyChanged;
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks this instance during add and remove, so concurrent subscriptions
            // do not lose each other's combine or remove.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_propertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(this.m_propertyChanged, value);
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_propertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(this.m_propertyChanged, value);
                System.GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1) {
            // The local copy keeps the invocation on one delegate even if a handler is removed on
            // another thread after the null check.
            PropertyChangedEventHandler eventDelegate = this.m_propertyChanged;
            if (eventDelegate != null) { eventDelegate(value0, value1); }
        }
        protected virtual void OnPropertyChanged(string propertyName) {
            // Every property change goes through here with this item as sender, so overriding this
            // method intercepts all of them.
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    // The finally block disposes the handle even when the release throws.
                    ReleaseReflected();
                }
                finally {
                    ((System.IDisposable)m_reflected).Dispose();
                }
            }
        }

        public void Dispose() {
            // Runs the full release path, then tells the runtime not to finalize this object;
            // KeepAlive holds it reachable until both calls have returned.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
