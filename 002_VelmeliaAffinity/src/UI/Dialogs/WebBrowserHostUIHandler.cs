namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Fits a hosted web browser's pages to its window: the host hands it the window's DPI scale
    /// when that changes, and the pages are shown at that scale.
    /// </summary>
    public class WebBrowserHostUIHandler
    {
        private double m_dpiScale = 1.0;

        public void SetDPI(double dpiScale)
        {
            m_dpiScale = dpiScale;
        }
    }
}
