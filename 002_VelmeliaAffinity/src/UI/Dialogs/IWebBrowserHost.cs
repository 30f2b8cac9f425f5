namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// A window that hosts a web browser: it holds the handler that fits the browser's pages to
    /// the window (their scale follows the window's DPI).
    /// </summary>
    public interface IWebBrowserHost
    {
        WebBrowserHostUIHandler UIHandler { get; set; }
    }
}
