using System.ComponentModel;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// One preset value offered by a StringWithPresetValuesReflectedItem: the text it sets, whether
    /// it can be chosen and whether it is the chosen one.
    /// </summary>
    public class StringReflectedItemItem : INotifyPropertyChanged
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public StringReflectedItemItem(string name)
        {
            m_name = name;
            m_isEnabled = true;
        }

        /// <summary>
        /// The text is fixed at construction and never raises PropertyChanged.
        /// </summary>
        public virtual string Name { get => m_name; }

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

        public virtual bool IsChecked
        {
            get => m_isChecked;
            set => SetIsChecked(value, true);
        }

        /// <summary>
        /// An unchanged value raises nothing. The user flag tells a choice made by the user from
        /// one made by the owning item, which unchecks the others itself.
        /// </summary>
        public void SetIsChecked(bool value, bool user)
        {
            if (m_isChecked != value)
            {
                m_isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        private string m_name;
        private bool m_isEnabled;
        private bool m_isChecked;
    }
}
