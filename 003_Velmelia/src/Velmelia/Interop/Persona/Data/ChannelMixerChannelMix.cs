/*
 * Describes one weighted contribution to a channel: a name, an ARGB colour and a weight index, all
 * fixed at construction, plus a mutable float Value starting at 0. Changing Value raises two
 * events, so listeners can subscribe either to the plain ValueChanged event or through
 * INotifyPropertyChanged binding.
 */
using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public class ChannelMixerChannelMix : INotifyPropertyChanged
    {
        private string m_name = null;
        private int m_colourArgb = 0;
        private int m_weightIndex = 0;
        private float m_value = 0.0f;

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised on each real change of Value, alongside PropertyChanged.
        /// </summary>
        public event EventHandler ValueChanged;

        public ChannelMixerChannelMix(string name, int colourArgb, int weightIndex)
        {
            m_name = name;
            m_colourArgb = colourArgb;
            m_weightIndex = weightIndex;
        }

        public virtual string Name { get { return m_name; } }
        public virtual int ColourArgb { get { return m_colourArgb; } }
        public virtual int WeightIndex { get { return m_weightIndex; } }

        public virtual float Value
        {
            get { return m_value; }
            set
            {
                // Only a real change raises events, and ValueChanged fires before
                // PropertyChanged("Value"). Because NaN never equals itself, assigning NaN raises
                // both events every time.
                if (m_value != value)
                {
                    m_value = value;
                    OnValueChanged();
                    OnPropertyChanged("Value");
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnValueChanged()
        {
            // Copies the delegate into a local first, so a handler removed between the null check
            // and the call cannot cause a null invocation.
            EventHandler h = ValueChanged;
            if (h != null)
                h(this, EventArgs.Empty);
        }

    }
}
