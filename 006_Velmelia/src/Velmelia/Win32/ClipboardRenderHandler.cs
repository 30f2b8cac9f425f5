namespace Velmelia.Win32
{
    /// <summary>
    /// Handles Clipboard.RenderRequest; returns true when it put the data into the event args.
    /// </summary>
    public delegate bool ClipboardRenderHandler(object sender, ClipboardRenderEventArgs e);
}
