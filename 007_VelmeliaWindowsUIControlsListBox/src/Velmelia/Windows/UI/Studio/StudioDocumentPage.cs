namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// The page of one document view in a document group; its content is the view.
    /// </summary>
    public class StudioDocumentPage : StudioPage
    {
        public StudioDocumentPage(string id) : base(id)
        {
        }
    }
}
