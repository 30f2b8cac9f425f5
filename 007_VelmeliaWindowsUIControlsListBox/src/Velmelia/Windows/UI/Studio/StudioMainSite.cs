namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// The site of the main window: its dock roots, and the document group at the centre.
    /// </summary>
    public class StudioMainSite : StudioGroup
    {
    }
}
