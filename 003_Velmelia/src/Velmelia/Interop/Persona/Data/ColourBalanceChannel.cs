/*
 * Holds the colour balance settings for one named channel within a ColourBalanceGroup. Three float
 * axes, cyan–red, magenta–green and yellow–blue, each start at 0. Name and group are fixed at
 * construction. Each axis setter raises PropertyChanged with its own property name, and only when
 * the stored value actually changes, which lets bound views refresh one axis at a time.
 */
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public class ColourBalanceChannel : INotifyPropertyChanged
    {
        private string m_name = null;
        /// <summary>
        /// Starts as Invalid and is replaced by the constructor argument, so Group returns Invalid
        /// only if that value is passed in.
        /// </summary>
        private ColourBalanceGroup m_group = ColourBalanceGroup.Invalid;

        private float m_cyanRed = 0.0f;
        private float m_magentaGreen = 0.0f;
        private float m_yellowBlue = 0.0f;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public ColourBalanceChannel(string name, ColourBalanceGroup group)
        {
            m_name = name;
            m_group = group;
        }

        public virtual string Name { get { return m_name; } }
        public virtual ColourBalanceGroup Group { get { return m_group; } }

        public virtual float CyanRed
        {
            get { return m_cyanRed; }
            set
            {
                // Exact float comparison: setting 0.5 when 0.5 is already stored raises no event,
                // while any differing value, however small the difference, does.
                if (m_cyanRed != value)
                {
                    m_cyanRed = value;
                    OnPropertyChanged("CyanRed");
                }
            }
        }

        public virtual float MagentaGreen
        {
            get { return m_magentaGreen; }
            set
            {
                if (m_magentaGreen != value)
                {
                    m_magentaGreen = value;
                    OnPropertyChanged("MagentaGreen");
                }
            }
        }

        public virtual float YellowBlue
        {
            get { return m_yellowBlue; }
            set
            {
                if (m_yellowBlue != value)
                {
                    m_yellowBlue = value;
                    OnPropertyChanged("YellowBlue");
                }
            }
        }

        /// <summary>
        /// Each setter passes its own property name here, so a handler can tell which of the three
        /// axes changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
