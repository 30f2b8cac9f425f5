using System.Windows;
using System.Windows.Media;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// The plain docking preview: a see-through window over the place where the dragged window
    /// would stand, in the look of the style keyed by this type.
    /// </summary>
    public class DockingPreviewWindow : Window, IDockingPreviewWindow
    {
        public DockingPreviewWindow()
        {
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            Background = new SolidColorBrush(Color.FromArgb(0x40, 0x33, 0x99, 0xFF));
            ShowInTaskbar = false;
            ShowActivated = false;
            Topmost = true;
            IsHitTestVisible = false;
            ResizeMode = ResizeMode.NoResize;
            SetResourceReference(StyleProperty, typeof(DockingPreviewWindow));
        }
    }
}
