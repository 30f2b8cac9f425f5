namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// The area of the layout where the documents stand: it holds the document groups.
    /// </summary>
    public class StudioDocumentGroupContainer : StudioGroup
    {
    }
}
