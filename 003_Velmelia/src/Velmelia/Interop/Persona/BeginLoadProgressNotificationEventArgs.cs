/*
 * Carries a description for the start of a load, along with the progress value inherited from
 * ProgressNotificationEventArgs. Disposal follows a two-path pattern: Dispose(true) goes through
 * DisposeManaged, which in turn calls DisposeUnmanaged, while Dispose(false) calls
 * DisposeUnmanaged directly.
 */
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
    public class BeginLoadProgressNotificationEventArgs : ProgressNotificationEventArgs
    {
        private string m_description;

        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public string Description
        {
            get
            {
                return m_description;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Each branch calls base.Dispose in a finally block, so base cleanup still runs if the
            // local cleanup throws.
            if(disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
