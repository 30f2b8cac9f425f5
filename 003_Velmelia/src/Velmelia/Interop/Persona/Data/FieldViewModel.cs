using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A category of fields in the fields page, which the user can expand or collapse.
    /// </summary>
    public class FieldViewModel : INotifyPropertyChanged
    {
        private readonly string m_categoryName;
        private readonly bool m_usesModalFormatter;
        private bool m_isExpanded;

        public FieldViewModel(string categoryName, bool usesModalFormatter)
        {
            m_categoryName = categoryName;
            m_usesModalFormatter = usesModalFormatter;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name of the category, by which its expanded state is remembered.
        /// </summary>
        public string CategoryName => m_categoryName;

        /// <summary>
        /// True when the field's format is edited in a dialog rather than in a popup.
        /// </summary>
        public bool UsesModalFormatter => m_usesModalFormatter;

        public bool IsExpanded
        {
            get { return m_isExpanded; }
            set
            {
                if (m_isExpanded != value)
                {
                    m_isExpanded = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsExpanded"));
                }
            }
        }
    }
}
