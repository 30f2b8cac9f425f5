/*
 * Carries to DismissHandler subscribers whether the close was requested as OK (true) or not.
 */
using System;

namespace Velmelia.Interop.Persona.Data
{
    public class DismissEventArgs : EventArgs
    {
        public virtual bool IsOK
        {
            get => m_isOK;
            set => m_isOK = value;
        }
        public DismissEventArgs(bool isOK)
        {
            m_isOK = isOK;
        }

        private bool m_isOK;
    }
}
