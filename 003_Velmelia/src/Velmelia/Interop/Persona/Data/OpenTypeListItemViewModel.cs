using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// How a row of the OpenType feature list is shown and edited.
    /// </summary>
    public enum ControlType
    {
        /// <summary>
        /// A category row, expanded or collapsed by its value.
        /// </summary>
        Toggle,
    }

    /// <summary>
    /// A row of the OpenType feature list: a feature or a category of features, with its on/off value.
    /// </summary>
    public class OpenTypeListItemViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The index of the category the row belongs to.
        /// </summary>
        internal int m_categoryTypeIndex;

        private readonly ControlType m_controlType;
        private bool m_value;

        internal OpenTypeListItemViewModel(ControlType controlType, int categoryTypeIndex, bool value)
        {
            m_controlType = controlType;
            m_categoryTypeIndex = categoryTypeIndex;
            m_value = value;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the user changes the value.
        /// </summary>
        public event EventHandler ValueChanged;

        public ControlType ControlType => m_controlType;

        public bool Value
        {
            get { return m_value; }
            set
            {
                if (m_value != value)
                {
                    m_value = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
