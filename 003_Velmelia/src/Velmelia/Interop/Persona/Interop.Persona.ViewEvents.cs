namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Event handler for handling the ZoomViewToRect message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="ZoomViewToRectNotificationEventArgs"/> containing the event's data</param>
    public delegate void ZoomViewToRectNotificationHandler(object sender,ZoomViewToRectNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the ZoomViewTo100 message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="ZoomViewTo100NotificationEventArgs"/> containing the event's data</param>
    public delegate void ZoomViewTo100NotificationHandler(object sender,ZoomViewTo100NotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the ZoomViewToFit message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="ZoomViewToFitNotificationEventArgs"/> containing the event's data</param>
    public delegate void ZoomViewToFitNotificationHandler(object sender,ZoomViewToFitNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the ZoomViewAboutPoint message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="ZoomViewAboutPointNotificationEventArgs"/> containing the event's data</param>
    public delegate void ZoomViewAboutPointNotificationHandler(object sender,ZoomViewAboutPointNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the ViewPointChanged message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="ViewPointChangedNotificationEventArgs"/> containing the event's data</param>
    public delegate void ViewPointChangedNotificationHandler(object sender,ViewPointChangedNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the VisibilityOptionsChanged message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="VisibilityOptionsChangedNotificationEventArgs"/> containing the event's data</param>
    public delegate void VisibilityOptionsChangedNotificationHandler(object sender,VisibilityOptionsChangedNotificationEventArgs e);
}
