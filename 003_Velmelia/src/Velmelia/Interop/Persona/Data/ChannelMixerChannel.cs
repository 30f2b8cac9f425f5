/*
 * Holds one named channel and its list of mixes. The name is fixed at construction, and the list
 * is created empty and handed out directly, so callers fill and edit it in place.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public class ChannelMixerChannel : INotifyPropertyChanged
    {
        private string m_name = null;
        private List<ChannelMixerChannelMix> m_mixes = null;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public ChannelMixerChannel(string name)
        {
            m_name = name;

            m_mixes = new List<ChannelMixerChannelMix>();
        }

        public virtual string Name { get { return m_name; } }
        /// <summary>
        /// Returns the live list itself, not a copy, so adding or removing mixes through it raises
        /// no PropertyChanged notification.
        /// </summary>
        public virtual List<ChannelMixerChannelMix> Mixes { get { return m_mixes; } }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
