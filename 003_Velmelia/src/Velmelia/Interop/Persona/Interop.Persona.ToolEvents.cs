namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Event handler for handling the ToolParametersChanged message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="ToolParametersChangedNotificationEventArgs"/> containing the event's data</param>
    public delegate void ToolParametersChangedNotificationHandler(object sender,ToolParametersChangedNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the ToolTransformChanged message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="ToolTransformChangedNotificationEventArgs"/> containing the event's data</param>
    public delegate void ToolTransformChangedNotificationHandler(object sender,ToolTransformChangedNotificationEventArgs e);

    /// <summary>
    /// Event handler for handling the TransformObjectsSeparatelyChanged message
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e"><see cref="TransformObjectsSeparatelyChangedNotificationEventArgs"/> containing the event's data</param>
    public delegate void TransformObjectsSeparatelyChangedNotificationHandler(object sender,TransformObjectsSeparatelyChangedNotificationEventArgs e);
}
