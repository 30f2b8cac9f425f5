using System;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// Tells the handlers of a page's Shown and Hidden events what made the page change: the
    /// trigger (a menu, a shortcut, a search) and the search that found it, if any.
    /// </summary>
    public class StudioPageVisibilityEventArgs : EventArgs
    {
        public string Trigger { get; set; }

        public string SearchQuery { get; set; }
    }
}
