using System.ComponentModel;
using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// One tag colour swatch of a TagColourReflectedItem; the swatch whose colour matches the
    /// item's colour is ticked.
    /// </summary>
    public class TagColourReflectedItemItem : INotifyPropertyChanged
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public TagColourReflectedItemItem(Colour value)
        {
            m_value = value;
        }

        /// <summary>
        /// The colour is fixed at construction and never raises PropertyChanged.
        /// </summary>
        public virtual Colour Value { get => m_value; }

        public virtual bool IsChecked
        {
            get => m_isChecked;
            set
            {
                if (m_isChecked != value)
                {
                    m_isChecked = value;
                    OnPropertyChanged("IsChecked");
                }
            }
        }

        private Colour m_value;
        private bool m_isChecked;
    }
}
