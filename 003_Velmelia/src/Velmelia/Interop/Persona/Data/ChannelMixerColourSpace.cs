/*
 * Groups the channels that belong to one named colour space, together with a list of
 * ChannelIndexPair entries and a current integer Index. Both lists are created empty in the
 * constructor and exposed directly for callers to fill. Only Index changes raise PropertyChanged;
 * edits to either list do not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public class ChannelMixerColourSpace : INotifyPropertyChanged
    {
        private string m_name = null;
        private List<ChannelMixerChannel> m_channels = null;
        private List<ChannelIndexPair> m_channelIndices = null;
        private int m_index = 0;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public ChannelMixerColourSpace(string name)
        {
            m_name = name;

            m_channels = new List<ChannelMixerChannel>();
            m_channelIndices = new List<ChannelIndexPair>();
        }

        public virtual string Name { get { return m_name; } }
        public virtual List<ChannelMixerChannel> Channels { get { return m_channels; } }
        /// <summary>
        /// Exposes the same list object held in m_channelIndices; callers modify it in place.
        /// </summary>
        public virtual List<ChannelIndexPair> ChannelIndicies { get { return m_channelIndices; } }

        public virtual int Index
        {
            get { return m_index; }
            set
            {
                // Only a real change of Index raises PropertyChanged("Index"), so assigning the
                // current value again is silent.
                if (m_index != value)
                {
                    m_index = value;
                    OnPropertyChanged("Index");
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
