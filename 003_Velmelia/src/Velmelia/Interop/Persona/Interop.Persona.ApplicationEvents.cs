namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Event handler for handling the TwoUpStart message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="TwoUpStartNotificationEventArgs"/> containing the event's data</param>
    public delegate void TwoUpStartNotificationHandler(object sender,TwoUpStartNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the TwoUpStop message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="TwoUpStopNotificationEventArgs"/> containing the event's data</param>
    public delegate void TwoUpStopNotificationHandler(object sender,TwoUpStopNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the UIColoursChanged message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="UIColoursChangedNotificationEventArgs"/> containing the event's data</param>
    public delegate void UIColoursChangedNotificationHandler(object sender,UIColoursChangedNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the UnpackageDocument message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="UnpackageDocumentNotificationEventArgs"/> containing the event's data</param>
    public delegate void UnpackageDocumentNotificationHandler(object sender,UnpackageDocumentNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the UpdateLoadProgress message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="UpdateLoadProgressNotificationEventArgs"/> containing the event's data</param>
    public delegate void UpdateLoadProgressNotificationHandler(object sender,UpdateLoadProgressNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the UpdateProgress message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="UpdateProgressNotificationEventArgs"/> containing the event's data</param>
    public delegate void UpdateProgressNotificationHandler(object sender,UpdateProgressNotificationEventArgs e);
}
