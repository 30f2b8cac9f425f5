using System;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// PackageSaveFailedNotification
    /// </summary>
    public class PackageSaveFailedNotificationEventArgs : DocumentMarker
    {
        /// <summary>
        /// If false then the user interface (UI) should be used for any dialogs that are shown, such as error dialogs. If true, no user interface should be shown.
        /// </summary>
        public unsafe bool IsNoUI
        {
            get
            {
                bool _v = Module1.eewt(m_notification);
                // Keeps this instance reachable until the native read returns, so it cannot be
                // collected while its notification pointer is still in use.
                GC.KeepAlive(this);
                return _v;
            }
        }
    }
}
