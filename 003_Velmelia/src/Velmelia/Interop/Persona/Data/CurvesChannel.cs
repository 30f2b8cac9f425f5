/*
 * Describes one curves channel by name, an integer mask and an integer index, all read-only after
 * construction. No member of this class raises PropertyChanged itself.
 */
using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public class CurvesChannel : INotifyPropertyChanged
    {
        private string m_name = null;

        private int m_mask;
        private int m_index;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public CurvesChannel(string name, int mask, int index)
        {
            m_name = name;

            m_mask = mask;
            m_index = index;
        }

        public virtual string Name { get { return m_name; } }

        public virtual int Mask { get { return m_mask; } }
        public virtual int Index { get { return m_index; } }

        /// <summary>
        /// Protected and virtual, so a derived class can raise PropertyChanged for properties it
        /// adds.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
