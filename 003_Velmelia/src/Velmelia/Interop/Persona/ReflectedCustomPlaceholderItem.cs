/*
 * A reflected item with no native state of its own: its name, uid, layout id, tag and associated
 * ids are plain fields that raise PropertyChanged only when a setter changes them. Update and
 * Initialise both pass the user units to the same interop call. It never has a parent and is never
 * a label, and disposing it frees nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// An item that represents a feature which cannot be reflected in the existing UI Tag Table layouts.
    /// Provides bindable properties and users can bind their own controls to them, and also access
    /// the available options and current UI state through the UI Controller or install their own
    /// UI Callbacks.
    /// </summary>
    public class ReflectedCustomPlaceholderItem : IReflectedItem, IDisposable
    {
        // Events
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var args = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
            // The null-conditional call means that raising with no subscriber does nothing.
            PropertyChanged?.Invoke(this, args);
        }

        public ReflectedCustomPlaceholderItem()
        {
            
        }

        // Properties
        public virtual string Name
        {
            get => m_name;
            set
            {
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged(nameof(Name));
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

        public virtual object Tag
        {
            get => m_tag;
            set
            {
                // The comparison on object is by reference: setting a boxed 5 over another boxed 5
                // still raises the change, while setting the same instance again does not.
                if (m_tag != value)
                {
                    m_tag = value;
                    OnPropertyChanged(nameof(Tag));
                }
            }
        }

        public virtual List<int> AssociatedIds
        {
            get => m_associatedIds;
            set
            {
                // Also by reference, so adding to the current list raises nothing; only assigning
                // another list does.
                if (m_associatedIds != value)
                {
                    m_associatedIds = value;
                    OnPropertyChanged(nameof(AssociatedIds));
                }
            }
        }

        public virtual unsafe void Update([In] Kernel.UserUnitsHandle* userUnits)
        {
            ReflectedCustomPlaceholderItemInterop.HandleUserUnits(userUnits);
            GC.KeepAlive(this);
        }

        public virtual unsafe void Initialise([In] Kernel.UserUnitsHandle* userUnits)
        {
            // Initialise does the same work as Update, so there is no difference between a first
            // call and a later one.
            ReflectedCustomPlaceholderItemInterop.HandleUserUnits(userUnits);
            GC.KeepAlive(this);
        }

        public virtual bool IsLabel => false;

        public virtual IReflectedItem ParentItem
        {
            // Always null, and the setter discards what it is given, so a placeholder never
            // reports a parent.
            get => null;
            set {  }
        }

        private string m_name;
        private uint m_uid;
        private uint m_layoutId;
        private object m_tag;
        /// <summary>
        /// Starts as an empty list rather than null, so readers can enumerate it at once.
        /// </summary>
        private List<int> m_associatedIds = new List<int>();
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
