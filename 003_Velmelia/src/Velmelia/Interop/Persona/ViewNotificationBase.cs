namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The base of notifications about a document view.
    /// </summary>
    public class ViewNotificationBase : NotificationEventArgsBase
    {
    }
}
