using System.Windows;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls.ZoomPan
{
    /// <summary>
    /// A left click doubles the scale about the point clicked, with Alt held it halves it; the
    /// other buttons and a held Space drag the view as the base tool does.
    /// </summary>
    public class ZoomTool : Tool
    {
        public override bool MouseDown(Point curContentMousePoint, MouseButton mouseButton)
        {
            if (m_zoomPanControl == null)
                return false;

            if (mouseButton != MouseButton.Left || Keyboard.IsKeyDown(Key.Space))
                return base.MouseDown(curContentMousePoint, mouseButton);

            bool zoomOut = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);
            double factor = zoomOut ? 0.5 : 2.0;
            m_zoomPanControl.ZoomAboutPoint(m_zoomPanControl.ContentScale * factor, curContentMousePoint);
            return true;
        }
    }
}
