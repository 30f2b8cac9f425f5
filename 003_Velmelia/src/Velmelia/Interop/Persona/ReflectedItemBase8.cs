/*
 * Abstract base for reflected items: it holds a native reflected-item reference, a parent kept
 * through a weak reference, and display and identity properties that raise PropertyChanged only
 * when the new value differs from the old one. Subclasses react to name and tag changes through
 * OnNameChanged and OnTagChanged and can extend Dispose, which releases the native reference first
 * and then disposes its holder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Kernel;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    public abstract partial class ReflectedItemBase8 : IReflectedItem
    {
        // Public Properties
        public virtual string Description { get => m_description; set { if (m_description != value) { m_description = value; OnPropertyChanged("Description"); } } }
        public virtual uint Uid { get => m_uid; set { if (m_uid != value) { m_uid = value; OnPropertyChanged("Uid"); } } }
        public virtual uint LayoutId { get => m_layoutId; set { if (m_layoutId != value) { m_layoutId = value; OnPropertyChanged("LayoutId"); } } }
        /// <summary>
        /// The comparison is by reference, so changing the current list in place raises no
        /// notification; only assigning a different list instance does.
        /// </summary>
        public virtual List<int> AssociatedIds { get => m_associatedIds; set { if (m_associatedIds != value) { m_associatedIds = value; OnPropertyChanged("AssociatedIds"); } } }
        public virtual bool ShowName { get => m_showName; set { if (m_showName != value) { m_showName = value; OnPropertyChanged("ShowName"); } } }
        public virtual bool CanEditName { get => m_canEditName; set { if (m_canEditName != value) { m_canEditName = value; OnPropertyChanged("CanEditName"); } } }
        public virtual bool IsEnabled { get => m_enabled; set { if (m_enabled != value) { m_enabled = value; OnPropertyChanged("IsEnabled"); } } }
        public virtual bool IsHidden { get => m_hidden; set { if (m_hidden != value) { m_hidden = value; OnPropertyChanged("IsHidden"); } } }
        public virtual System.Windows.TextWrapping LabelTextWrapping { get => m_labelTextWrapping; set { if (m_labelTextWrapping != value) { m_labelTextWrapping = value; OnPropertyChanged("LabelTextWrapping"); } } }
        public virtual System.Windows.TextTrimming LabelTextTrimming { get => m_labelTextTrimming; set { if (m_labelTextTrimming != value) { m_labelTextTrimming = value; OnPropertyChanged("LabelTextTrimming"); } } }
        /// <summary>
        /// OnTagChanged runs before PropertyChanged, so an override sees the new m_tag before
        /// listeners are told.
        /// </summary>
        public virtual object Tag { get => m_tag; set { if (m_tag != value) { m_tag = value; OnTagChanged(); OnPropertyChanged("Tag"); } } }
        public virtual string AutomationId { get => m_automationId; set { if (m_automationId != value) { m_automationId = value; OnPropertyChanged("AutomationId"); } } }
        /// <summary>
        /// Always false here; a derived class can override it to mark itself as a label.
        /// </summary>
        public virtual bool IsLabel { get => false; }

        // Protected fields
        private protected readonly NativeReflectedItem m_reflected;
        private protected string m_name;
        private protected object m_tag = null;

        // Private fields
        private string m_description = null;
        private uint m_uid;
        private uint m_layoutId = 0;
        private List<int> m_associatedIds = null;
        private bool m_showName = true;
        private bool m_canEditName = false;
        private bool m_enabled = true;
        private bool m_hidden = false;
        private System.Windows.TextWrapping m_labelTextWrapping = System.Windows.TextWrapping.NoWrap;
        private System.Windows.TextTrimming m_labelTextTrimming = System.Windows.TextTrimming.None;
        private string m_automationId = "";

        /// <summary>
        /// The native holder is set only here and is readonly, so each instance keeps the same
        /// holder for its whole life; Dispose calls into it, so it must not be null.
        /// </summary>
        protected ReflectedItemBase8(NativeReflectedItem ptr) => m_reflected = ptr;

        // The parent is held through a weak reference to avoid circular references between items.
        private protected readonly WeakReference<IReflectedItem> m_parentWeakReference = new WeakReference<IReflectedItem>(null);

        public virtual string Name
        {
            get => m_name;
            set => SetName(value, true);
        }

        /// <summary>
        /// Unlike SetIsChecked and SetIsSelected in the item classes, there is no else branch, so
        /// setting the same name with user true does not call OnNameChanged. On a real change,
        /// OnNameChanged receives the user flag before PropertyChanged is raised.
        /// </summary>
        public void SetName(string value, bool user)
        {
            if (m_name != value)
            {
                m_name = value;
                OnNameChanged(user);
                OnPropertyChanged("Name");
            }
        }

        public virtual IReflectedItem ParentItem
        {
            // TryGetTarget fails both when no parent was set and when the parent has already been
            // collected, and either case returns null.
            get { IReflectedItem parentItem; if (m_parentWeakReference.TryGetTarget(out parentItem)) return parentItem; return null; }

            // Warning: can set to null which may cause issues if you're not holding some external reference to it and expect it to stay alive
            set { m_parentWeakReference.SetTarget(value); }
        }

        protected virtual void OnTagChanged()
        {
        }

        // INotifyPropertyChanged implementations
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// All property notifications go through this virtual method, so a derived item can
        /// intercept or extend every change.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private unsafe void ReleaseReflected()
        {
            m_reflected.op_Assign((void*)null);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The try/finally makes m_reflected.Dispose run even if releasing the
                    // reference throws; when disposing is false, nothing native is touched here.
                    ReleaseReflected();
                }
                finally
                {
                    m_reflected.Dispose();
                }
            }
        }
        ///<summary>
        ///When called, it releases all unmanaged resources used by this object and all of its owned objects.
        ///This function must be called when the client has finished using the object.
        ///The object must not be accessed after Dispose has been called.
        ///</summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
