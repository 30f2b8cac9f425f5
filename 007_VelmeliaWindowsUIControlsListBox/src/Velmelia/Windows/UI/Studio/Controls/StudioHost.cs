using System;
using System.Windows.Controls;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// The place in the main window where the main site of the current window profile stands.
    /// It follows PageManager.WindowProfile.
    /// </summary>
    public class StudioHost : ContentControl
    {
        public StudioHost()
        {
            Focusable = false;
            PageManager.Instance.WindowProfileChanged += PageManager_WindowProfileChanged;
            Update();
        }

        private void PageManager_WindowProfileChanged(object sender, EventArgs e)
        {
            Update();
        }

        private void Update()
        {
            WindowProfile profile = PageManager.Instance.WindowProfile;
            StudioControlFactory.Release(Content);
            StudioMainSite mainSite = profile != null ? profile.MainSite : null;
            Content = mainSite != null ? StudioControlFactory.CreateControl(mainSite) : null;
        }
    }
}
