
/*
 * Declares the callback signature for mode-change subscribers: the raising object plus its event
 * arguments.
 */
namespace Velmelia.Interop.Persona
{
  public delegate void ApplicationModeChangedNotificationHandler(object sender, ApplicationModeChangedNotificationEventArgs e);
}
