namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Base of DocumentMarker. The document is kept by the derived class. A notification built on
    /// it (PackageSaveFailedNotificationEventArgs) reads the engine's notification through
    /// m_notification, which the engine sets when it raises the notification.
    /// </summary>
    public abstract class BaseMarker
    {
        private protected unsafe void* m_notification;
    }
}
