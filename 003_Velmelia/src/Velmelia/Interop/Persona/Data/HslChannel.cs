using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    #region HslChannel
    /// <summary>
    /// Class to manage the data for the HSL grid.
    /// </summary>
    public class HslChannel : INotifyPropertyChanged
    {
        string m_name;      // name of the channel
        HslGroup m_group;   // group name
        float m_hue;        // column data
        float m_saturation; // column data
        float m_luminosity; // column data

        /// <summary>
        /// Name constructor.
        /// </summary>
        /// <param name="name">The name of the channel.</param>
        /// <param name="group">The group name of the channel.</param>
        public HslChannel(string name, HslGroup group)
        {
            m_name = name;
            m_group = group;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public virtual string Name
        {
            get { return m_name; }
        }

        /// <summary>
        /// Gets the group.
        /// </summary>
        public virtual HslGroup Group
        {
            get { return m_group; }
        }

        /// <summary>
        /// Gets or sets the hue.
        /// </summary>
        public virtual float Hue
        {
            get { return m_hue; }
            set
            {
                // Equals treats NaN as equal to NaN, so assigning NaN again raises no
                // notification, which == would.
                if(!m_hue.Equals(value))
                {
                    m_hue = value;
                    // Property names are passed as literal strings, so a renamed property must
                    // have its literal changed too.
                    OnPropertyChanged("Hue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the saturation.
        /// </summary>
        public virtual float Saturation
        {
            get { return m_saturation; }
            set
            {
                if(!m_saturation.Equals(value))
                {
                    m_saturation = value;
                    OnPropertyChanged("Saturation");
                }
            }
        }

        /// <summary>
        /// Gets or sets the luminosity value.
        /// </summary>
        public virtual float Luminosity
        {
            get { return m_luminosity; }
            set
            {
                if(!m_luminosity.Equals(value))
                {
                    m_luminosity = value;
                    OnPropertyChanged("Luminosity");
                }
            }
        }

        #region INotifyPropertyChange

        /// <summary>
        /// Event occurs after a property is changed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copied to a local so that a handler removed on another thread cannot leave a null
            // between the check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }


    #endregion
}
