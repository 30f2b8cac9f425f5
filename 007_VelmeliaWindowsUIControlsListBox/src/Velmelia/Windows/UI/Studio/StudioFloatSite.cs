namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// The site of a floating window: the page, book or shelf that floats in it.
    /// </summary>
    public class StudioFloatSite : StudioGroup
    {
        /// <summary>Whether the window floats documents (a document group) rather than studio pages.</summary>
        public bool HasDocumentGroupContainer
        {
            get { return Find(o => o is StudioDocumentGroupContainer || o is StudioDocumentGroup) != null; }
        }

        protected override bool IsRemovedWhenEmpty
        {
            get { return true; }
        }
    }
}
