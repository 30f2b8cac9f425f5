/*
 * Exposes a read-only progress value that subclasses set through the protected m_value field.
 */
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
    public class ProgressNotificationEventArgs : ProgressEventBase
    {
        protected double m_value;

        public double Value
        {
            get
            {
                return m_value;
            }
        }
    }
}
