/*
 * Base for reflected items: each setter stores a display value for bound controls and raises
 * PropertyChanged only when the value actually changes. Name and Tag also call a hook before
 * announcing, so a subclass sees the new value first. The parent is held weakly, and disposing
 * assigns null to the native handle and then disposes it.
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A base class for reflected item classes
    /// </summary>
    public abstract partial class ReflectedItemBase5 : IReflectedItem
    {
        public virtual string Description { 
            get => m_description; 
            set
            {
                // String != compares content, so assigning an equal string built elsewhere raises
                // nothing.
                if(m_description != value)
                {
                    m_description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }                 
        }
        public virtual uint Uid
        {
            get => m_uid;
            set
            {
                if (m_uid != value)
                {
                    m_uid = value;
                    OnPropertyChanged(nameof(Uid));
                }
            }
        }
        public virtual uint LayoutId
        {
            get => m_layoutId;
            set
            {
                if (m_layoutId != value)
                {
                    m_layoutId = value;
                    OnPropertyChanged(nameof(LayoutId));
                }
            }
        }
        public virtual List<int> AssociatedIds
        {
            get => m_associatedIds;
            set
            {
                // The comparison is by reference: editing the current list raises nothing, and
                // only a different list instance is announced.
                if (m_associatedIds != value)
                {
                    m_associatedIds = value;
                    OnPropertyChanged(nameof(AssociatedIds));
                }
            }
        }
        public virtual bool ShowName
        {
            get => m_showName;
            set
            {
                if (m_showName != value)
                {
                    m_showName = value;
                    OnPropertyChanged(nameof(ShowName));
                }
            }
        }
        public virtual bool CanEditName
        {
            get => m_canEditName;
            set
            {
                if (m_canEditName != value)
                {
                    m_canEditName = value;
                    OnPropertyChanged(nameof(CanEditName));
                }
            }
        }
        public virtual bool IsEnabled
        {
            get => m_enabled;
            set
            {
                if (m_enabled != value)
                {
                    m_enabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }
        public virtual bool IsHidden
        {
            get => m_hidden;
            set
            {
                if (m_hidden != value)
                {
                    m_hidden = value;
                    OnPropertyChanged(nameof(IsHidden));
                }
            }
        }
        public virtual TextWrapping LabelTextWrapping
        {
            get => m_labelTextWrapping;
            set
            {
                if (m_labelTextWrapping != value)
                {
                    m_labelTextWrapping = value;
                    OnPropertyChanged(nameof(LabelTextWrapping));
                }
            }
        }
        public virtual TextTrimming LabelTextTrimming
        {
            get => m_labelTextTrimming;
            set
            {
                if (m_labelTextTrimming != value)
                {
                    m_labelTextTrimming = value;
                    OnPropertyChanged(nameof(LabelTextTrimming));
                }
            }
        }
        public virtual object Tag
        {
            get => m_tag;
            set
            {
                // The comparison on object is by reference, so two boxes holding the same number
                // count as a change.
                if (m_tag != value)
                {
                    m_tag = value;
                    // OnTagChanged runs before the notification, so a subclass can update derived
                    // state before bindings read Tag again.
                    OnTagChanged();
                    OnPropertyChanged(nameof(Tag));
                }
            }
        }
        public virtual string AutomationId
        {
            get => m_automationId;
            set
            {
                if(m_automationId != value)
                {
                    m_automationId = value;
                    OnPropertyChanged(nameof(AutomationId));
                }
            }
        }
        protected virtual void OnTagChanged() { }
        public virtual bool IsLabel => false;
        public virtual string Name
        {
            get => m_name;
            set
            {
                // The property setter always passes true for user; SetName lets a caller pass
                // false instead.
                SetName(value, true);
            }
        }
        public void SetName(string value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            // Equal names return early, so OnNameChanged and the notification run only on a real
            // change, with the hook first.
            if(m_name != value)
            {
                m_name = value;
                OnNameChanged(user);
                OnPropertyChanged(nameof(Name));
            }
        }
        public virtual IReflectedItem ParentItem
        {
            get
            {
                IReflectedItem result = null;
                // When no parent was set, or it has been collected, TryGetTarget leaves result
                // null and null is returned.
                _ = m_parent.TryGetTarget(out result);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The weak reference does not keep the parent alive, so a child does not hold a
                // dropped parent in memory.
                m_parent.SetTarget(value);
                GC.KeepAlive(this);
            }
        }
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
        /// Shared with subclasses in this assembly; Dispose assigns null to it and then disposes
        /// it.
        /// </summary>
        private protected readonly ReflectedNativeHandle m_reflected;
        private protected string m_name;
        private protected object m_tag;
        /// <summary>
        /// Readonly and weak: the parent link can change through SetTarget, but the reference
        /// object itself is never replaced.
        /// </summary>
        private protected readonly WeakReference<IReflectedItem> m_parent;

        public unsafe virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var args = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
            // With no subscribers, the null-conditional call does nothing; each raise builds a
            // fresh args object.
            PropertyChanged?.Invoke(this, args);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The handle is disposed in finally, so it is disposed even if clearing it throws;
                // finalizing does nothing here.
                try
                {
                    _DisposeUnmanaged();
                }
                finally
                {
                    m_reflected.Dispose();
                }
            }
        }
        private unsafe void _DisposeUnmanaged()
        {
            m_reflected.op_Assign((void*)null);
            GC.KeepAlive(this);
        }
        public void Dispose()
        {
            // Dispose(true) releases the handle, and SuppressFinalize tells the runtime not to
            // finalize the object afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
