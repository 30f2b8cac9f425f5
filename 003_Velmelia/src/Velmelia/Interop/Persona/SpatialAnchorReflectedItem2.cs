/*
 * Base for a reflected item backed by a native spatial anchor, held through a SpatialAnchorHandle
 * that counts its reference with Module1.AddReference and Module1.Release. The display state is a
 * set of fields behind virtual properties, and each setter writes its field and notifies
 * PropertyChanged listeners only when the value actually differs. Name and Tag also run hooks,
 * OnNameChanged and OnTagChanged, before their notification. Disposing releases the anchor through
 * the handle and then disposes the handle, and the parent is tracked weakly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
    public abstract partial class SpatialAnchorReflectedItem2 : IReflectedItem
    {
        /// <summary>
        /// The handle owns this item's single counted reference to the anchor, and the readonly
        /// field never points at another handle.
        /// </summary>
        private protected readonly SpatialAnchorHandle m_reflected;

        private protected string m_name;

        private protected object m_tag;

        /// <summary>
        /// A weak link: a collected parent makes ParentItem read as null instead of being kept in
        /// memory.
        /// </summary>
        private protected readonly WeakReference<IReflectedItem> m_parent;
        private string m_description;
        private uint m_uid;
        private uint m_layoutId;
        /// <summary>
        /// Held by reference, so listeners only hear about the list being replaced, not about edits
        /// inside it.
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
        /// Reset(null) on the handle calls Release on the held anchor and leaves the handle empty.
        /// KeepAlive holds this object reachable until then.
        /// </summary>
        private unsafe void ReleaseReflected() {
            // The void-pointer overload ignores its argument, so any pointer passed here has the
            // same effect.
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
                    // Equal text in a different string instance raises nothing, but replacing null
                    // with an empty string does.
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
                    // Changing Uid from 3 to 4 raises one PropertyChanged for Uid, and setting 4
                    // again raises none.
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
                    // Compares list instances, so a fresh list with identical contents still
                    // notifies.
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
                    // Flag setters notify only on a real flip, such as false to true.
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
                    // Enum values compare by value, so reassigning the current wrapping mode is
                    // silent.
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
                    // This is a reference test on object: a string Tag with equal text but a
                    // different instance still counts as a change, and so does a newly boxed
                    // number.
                    if (m_tag != value)
                    {
                        m_tag = value;
                        // The hook runs before listeners are told, so their handlers see whatever
                        // it has done.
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
                    // Null and an empty string are distinct values here, so switching between them
                    // notifies.
                    if (m_automationId != value)
                    {
                        m_automationId = value;
                        OnPropertyChanged(nameof(AutomationId));
                    }
                }
            }
        }

        public virtual bool IsLabel {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Always false for this type; derived types may override it.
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
                        // Every assignment through Name is passed on as a user edit.
                        SetName(value, true);
                    }
                }
            }
        }

        public unsafe void SetName(string value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool user) {
            {
                // Nothing runs when the name is unchanged, so OnNameChanged is never called for a
                // rename to the same name.
                if (m_name != value)
                {
                    // The field is written first, so both OnNameChanged and the listeners read the
                    // new name.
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
                    // False both for a collected parent and for one set to null, so the getter
                    // returns null in both cases.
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
                    // Replaces the weak target in place; the WeakReference object itself is kept.
                    this.m_parent.SetTarget(value);
                    System.GC.KeepAlive(this);
                }
            }
        }

        protected virtual void OnTagChanged() {
        }
        /// <summary>
        /// Null until the first handler is added; Delegate.Remove returns null again when the last
        /// handler is removed.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler m_propertyChanged;
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Synchronized on this instance, so add and remove cannot interleave and drop a
            // handler.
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
            // Reading the field once avoids a null call if the last handler is removed between the
            // test and the invocation.
            PropertyChangedEventHandler eventDelegate = this.m_propertyChanged;
            if (eventDelegate != null) { eventDelegate(value0, value1); }
        }
        protected virtual void OnPropertyChanged(string propertyName) {
            // A new PropertyChangedEventArgs is made for each notification, carrying only the
            // property name.
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // The handle's own Dispose then finds its pointer already null, so Release runs once.
                // The finally block still disposes it if the release throws.
                try {
                    ReleaseReflected();
                }
                finally {
                    ((System.IDisposable)m_reflected).Dispose();
                }
            }
        }

        public void Dispose() {
            // Dispose(true) releases the anchor reference, SuppressFinalize then skips
            // finalization, and KeepAlive keeps this item reachable until those calls end.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
