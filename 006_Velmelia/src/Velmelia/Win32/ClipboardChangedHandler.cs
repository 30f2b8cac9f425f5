namespace Velmelia.Win32
{
    /// <summary>
    /// Handles Clipboard.Changed.
    /// </summary>
    public delegate void ClipboardChangedHandler(object sender, ClipboardChangedEventArgs e);
}
