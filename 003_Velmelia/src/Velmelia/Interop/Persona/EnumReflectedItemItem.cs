/*
 * Represents one selectable value of an EnumReflectedItem: it holds an integer value, display text
 * and view state, and raises PropertyChanged only when a settable property actually changes.
 * Checking works in both directions with the parent: a user check pushes this item into the
 * parent's current selection, while the parent syncs check marks back through SetIsChecked with
 * user set to false, so the sync does not loop back.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Kernel;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    public class EnumReflectedItemItem : INotifyPropertyChanged
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Value, name and tooltip are fixed here, IsChecked starts false, and the image name and
        /// brush start null; m_parent is dereferenced on a user check, so it must not be null for
        /// an item that can be checked.
        /// </summary>
        public EnumReflectedItemItem(int value, string name, string tooltip, EnumReflectedItem parent)
        {
            m_hasIcon = false;
            // AnyHasIcon starts true even though HasIcon starts false.
            m_anyHasIcon = true;
            m_isEnabled = true;
            m_isHidden = false;
            m_value = value;
            m_name = name;
            m_tooltip = tooltip;
            m_parent = parent;
        }

        public virtual string Name { get => m_name; }
        public virtual string ToolTip { get => m_tooltip; }
        public virtual int Value { get => m_value; }
        public virtual string ImageName
        {
            get => m_imageName;
            set
            {
                if (m_imageName != value)
                {
                    m_imageName = value;
                    OnPropertyChanged("ImageName");
                }
            }
        }
        public virtual bool HasIcon
        {
            get => m_hasIcon;
            set
            {
                if (m_hasIcon != value)
                {
                    m_hasIcon = value;
                    OnPropertyChanged("HasIcon");
                }
            }
        }
        public virtual bool AnyHasIcon
        {
            get => m_anyHasIcon;
            set
            {
                if (m_anyHasIcon != value)
                {
                    m_anyHasIcon = value;
                    OnPropertyChanged("AnyHasIcon");
                }
            }
        }
        public virtual bool IsEnabled
        {
            get => m_isEnabled;
            set
            {
                if (m_isEnabled != value)
                {
                    m_isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }
        public virtual bool IsHidden
        {
            get => m_isHidden;
            set
            {
                if (m_isHidden != value)
                {
                    m_isHidden = value;
                    OnPropertyChanged("IsHidden");
                }
            }
        }
        public virtual bool IsChecked
        {
            get => m_isChecked;
            set => SetIsChecked(value, true);
        }
        /// <summary>
        /// The user flag separates input from programmatic syncing: with user true,
        /// OnIsCheckedChanged runs even when the value is unchanged, so re-checking an already
        /// checked item still notifies the parent, but PropertyChanged is raised only on a real
        /// change.
        /// </summary>
        public void SetIsChecked(bool value, bool user)
        {
            if (m_isChecked != value)
            {
                m_isChecked = value;
                OnIsCheckedChanged(user);
                OnPropertyChanged("IsChecked");
            }
            else if (user)
                OnIsCheckedChanged(user);
        }

        private void OnIsCheckedChanged(bool user)
        {
            // Only a user check selects; a user uncheck leaves the parent's current item as it
            // was. For example, if the user checks the item with Value 3, SetCurrentItem(this,
            // true) stores it, and when the parent's UpdateIsChecked runs, it compares each item's
            // Value with 3 and unchecks the others with user false, without re-entering this path.
            if (user && m_isChecked)
                m_parent.SetCurrentItem(this, true);
        }

        public virtual System.Windows.Media.Brush Brush
        {
            get => m_brush;
            set
            {
                if (m_brush != value)
                {
                    m_brush = value;
                    OnPropertyChanged("Brush");
                }
            }
        }
        private string m_imageName;
        private bool m_hasIcon;
        private bool m_anyHasIcon;
        private bool m_isEnabled;
        private bool m_isHidden;
        private bool m_isChecked;
        private System.Windows.Media.Brush m_brush;
        private int m_value;
        private string m_name;
        private string m_tooltip;
        private EnumReflectedItem m_parent;
    }
}
