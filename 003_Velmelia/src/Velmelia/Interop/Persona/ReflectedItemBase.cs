using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The common base of the reflected items that hold no native handle of their own: the fields
    /// every IReflectedItem carries, the change notification and the hooks that the items override.
    /// Every setter stores the new value and raises PropertyChanged only when it differs.
    /// </summary>
    public abstract class ReflectedItemBase : IReflectedItem
    {
        private string m_name;
        private string m_description;
        private uint m_uid;
        private uint m_layoutId;
        private object m_tag;
        private List<int> m_associatedIds;
        private bool m_enabled = true;

        /// <summary>
        /// Weak, so a child never keeps its parent alive; ParentItem gives null once the parent
        /// is collected.
        /// </summary>
        private readonly WeakReference<IReflectedItem> m_parent = new WeakReference<IReflectedItem>(null);

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                SetName(value, true);
            }
        }

        /// <summary>
        /// The same text means no hook and no event; OnNameChanged runs after the field is stored
        /// and before PropertyChanged.
        /// </summary>
        public void SetName(string value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (m_name != value)
            {
                m_name = value;
                OnNameChanged(user);
                OnPropertyChanged("Name");
            }
        }

        public virtual string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                if (m_description != value)
                {
                    m_description = value;
                    OnPropertyChanged("Description");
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
                    OnPropertyChanged("Uid");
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
                    OnPropertyChanged("LayoutId");
                }
            }
        }

        /// <summary>
        /// Inequality is by reference, so a boxed value equal to the current one still counts as
        /// a change. OnTagChanged runs before PropertyChanged.
        /// </summary>
        public virtual object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                if (m_tag != value)
                {
                    m_tag = value;
                    OnTagChanged();
                    OnPropertyChanged("Tag");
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
                if (m_associatedIds != value)
                {
                    m_associatedIds = value;
                    OnPropertyChanged("AssociatedIds");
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
                    OnPropertyChanged("IsEnabled");
                }
            }
        }



        /// <summary>
        /// False here; an item that stands for a label overrides it.
        /// </summary>
        public virtual bool IsLabel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public virtual IReflectedItem ParentItem
        {
            get
            {
                IReflectedItem target;
                return m_parent.TryGetTarget(out target) ? target : null;
            }
            set
            {
                m_parent.SetTarget(value);
            }
        }

        /// <summary>
        /// Empty hook, called from SetName after a real change.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        /// <summary>
        /// Empty hook, called from the Tag setter after a real change.
        /// </summary>
        protected virtual void OnTagChanged()
        {
        }

        /// <summary>
        /// Handlers run on the calling thread.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only the explicit path drops the listeners and the parent link.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                PropertyChanged = null;
                m_parent.SetTarget(null);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// An item that holds one value: the value's setter calls OnValueChanged with whether the user
    /// made the change, before the property change is raised.
    /// </summary>
    public abstract class ReflectedValueItemBase : ReflectedItemBase
    {
        /// <summary>
        /// Empty hook, called after a real change of the value, or after any user set.
        /// </summary>
        protected virtual void OnValueChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    /// <summary>
    /// An item that only shows something (text, an image) and takes no input.
    /// </summary>
    public abstract class ReflectedLabelBase : ReflectedItemBase
    {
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
    /// An item that offers a list of entries with one current entry; the current entry's setter
    /// calls OnCurrentItemChanged with whether the user chose it.
    /// </summary>
    public abstract class ListReflectedItemBase : ReflectedItemBase
    {
        /// <summary>
        /// Empty hook, called after a real change of the current entry, or after any user choice.
        /// </summary>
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
        /// <summary>
        /// Empty hook, called after a real change of the value.
        /// </summary>
        protected virtual void OnValueChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    /// <summary>
    /// A view-model item that offers a list with one current entry, told to OnCurrentItemChanged.
    /// </summary>
    public abstract class ReflectedListViewModelBase : ReflectedItemViewModelBase
    {
        /// <summary>
        /// Empty hook, called after a real change of the current entry, or after any user choice.
        /// </summary>
        protected virtual void OnCurrentItemChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }
}
