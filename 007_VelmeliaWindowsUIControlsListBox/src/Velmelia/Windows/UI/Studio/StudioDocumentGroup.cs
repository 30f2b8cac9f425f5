namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// A tabbed group of document pages.
    /// </summary>
    public class StudioDocumentGroup : StudioGroup
    {
    }
}
