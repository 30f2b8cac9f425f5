namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// The window that shows, while a window is dragged, where it would stand if dropped there.
    /// Its place and size are in screen pixels.
    /// </summary>
    public interface IDockingPreviewWindow
    {
        double Left { get; set; }

        double Top { get; set; }

        double Width { get; set; }

        double Height { get; set; }

        void Show();

        void Hide();

        void Close();
    }
}
