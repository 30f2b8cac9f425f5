using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One channel of the levels adjustment (the master level or a colour channel). While one of
    /// its levels is being dragged the channel is in a drag, and the panel sends previews only.
    /// </summary>
    public class LevelsChannel : INotifyPropertyChanged
    {
        private bool m_inDrag;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the Alt key is pressed or let go over the levels panel, which shows the
        /// channel otherwise while it is held.
        /// </summary>
        public event EventHandler AltChanged;

        public void Raise_AltChanged()
        {
            AltChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual bool InDrag
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_inDrag; }
            set
            {
                if (m_inDrag != value)
                {
                    m_inDrag = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("InDrag"));
                }
            }
        }
    }
}
