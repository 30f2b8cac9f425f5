using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona
{
    public class RecommendSpecificToolNotificationEventArgs : DocumentOwner2
    {
        /// <summary>
        /// Tool the notification recommends the user switch to.
        /// </summary>
        private ToolID m_toolID;
        private readonly NotificationParameters m_pParams;
        public ToolID GetToolID()
        {
            return m_toolID;
        }
        public void ReleaseManagedResources()
        {
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Managed members are released only on an explicit Dispose, never from a finalizer.
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        // The nested finally blocks ensure m_pParams is disposed even if the base
                        // disposal throws.
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_pParams.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
