namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// The items host of the studio's tab strips: the tab panel of WPF, which studio tab strips
    /// derive from to lay their tabs out in their own way.
    /// </summary>
    public class TabPanel : System.Windows.Controls.Primitives.TabPanel
    {
    }
}
