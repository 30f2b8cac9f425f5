using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

/// <summary>
/// Command to set the Transform Tool's BaselineMode property
/// </summary>
public class TransformToolBaselineModeCommand : CheckedViewCommand, IDisposable
{
    #region Construction & Destruction

    /// <summary>
    /// Constructs a command object.
    /// </summary>
    /// <remarks>This method will be called by the framework on all properties in the top level command group</remarks>
    public TransformToolBaselineModeCommand()
    {
        // Subscribes on the shared interop service, so the service holds a reference to this
        // command until Dispose removes the handler.
        Application.Current.GetService<InteropService>().ToolParametersChangedNotification +=
            InteropService_ToolParametersChangedNotification;
    }

    /// <summary>
    /// Stops listening to tool parameter change notifications.
    /// </summary>
    private void DetachNotificationHandler()
    {
        // Must mirror the subscription in the constructor exactly, or the handler stays attached
        // and keeps refreshing a discarded command.
        Application.Current.GetService<InteropService>().ToolParametersChangedNotification -=
            InteropService_ToolParametersChangedNotification;
    }

    /// <summary>
    /// Icon string for the command
    /// </summary>
    /// <returns>Icon to display</returns>
    public override string IconName
    {
        get { return @"baseline_mode"; }
    }

    #endregion

    #region Interop Notification Handler

    /// <summary>
    /// Responds to tool parameter changes notifications
    /// </summary>
    protected void InteropService_ToolParametersChangedNotification(object sender, ToolParametersChangedNotificationEventArgs e)
    {
        // Any tool parameter change refreshes the checked state, since the handler does not
        // inspect which parameter changed.
        UpdateState();
    }

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Releases resources held by this instance
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        // Only the managed path detaches; from a finalizer the service may already be gone, so
        // nothing is touched there.
        if (disposing)
        {
            DetachNotificationHandler();
        }
    }

    /// <summary>
    /// Releases resources held by this instance
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
