using System;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// Keeps the window profile that the studio shows now: its main site goes into the main
    /// window (through a StudioHost), and each of its float sites into a floating window.
    /// </summary>
    public class PageManager
    {
        private static PageManager instance;

        private WindowProfile m_windowProfile;

        public static PageManager Instance
        {
            get { return instance ?? (instance = new PageManager()); }
        }

        public PageManager()
        {
            FloatingWindowManager = new FloatingWindowManager();
        }

        /// <summary>The floating windows of the float sites of the current profile.</summary>
        public FloatingWindowManager FloatingWindowManager { get; private set; }

        /// <summary>
        /// Makes the content of a page the first time it is shown (the program's page for the
        /// page's identifier). A page whose content is set already does not use it.
        /// </summary>
        public Func<StudioPage, object> ContentFactory { get; set; }

        /// <summary>
        /// The layout shown now. Setting it closes the floating windows of the one before and
        /// opens those of the new one.
        /// </summary>
        public WindowProfile WindowProfile
        {
            get { return m_windowProfile; }
            set
            {
                if (ReferenceEquals(m_windowProfile, value))
                {
                    return;
                }
                m_windowProfile = value;
                FloatingWindowManager.Show(value);
                WindowProfileChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler WindowProfileChanged;

        /// <summary>Shows or hides every floating window, as the studio is shown or hidden.</summary>
        public void ToggleFloatingWindowVisibility(bool visible)
        {
            FloatingWindowManager.SetVisibility(visible);
        }
    }
}
