namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A context bar check box. Given a <see cref="RegistrySetting"/>, it starts from the setting's
    /// value and reports each change to it.
    /// </summary>
    public class CheckboxContextBarItem : ContextBarItem
    {
        private readonly RegistrySetting m_setting;
        private string m_text;
        private string m_iconName;
        private bool m_isChecked;

        public CheckboxContextBarItem()
        {
        }

        public CheckboxContextBarItem(string text)
        {
            m_text = text;
        }

        public CheckboxContextBarItem(RegistrySetting setting, string iconName, string tooltipText)
        {
            m_setting = setting;
            m_iconName = iconName;
            if (setting != null)
                m_isChecked = setting.StartupValue;
        }

        public virtual string Text
        {
            get { return m_text; }
            set
            {
                if (m_text != value)
                {
                    m_text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        public virtual string IconName => m_iconName;

        public virtual bool IsChecked
        {
            get { return m_isChecked; }
            set
            {
                if (m_isChecked != value)
                {
                    bool oldValue = m_isChecked;
                    m_isChecked = value;
                    OnIsCheckedChanged();
                    OnPropertyChanged("IsChecked");
                    m_setting?.OnValueChanged(oldValue, value);
                }
            }
        }

        protected virtual void OnIsCheckedChanged()
        {
        }
    }
}
