// Stands in for the native engine: the half of the anchors page's data source that reads the
// document's anchors into the page's tree, renames and moves them in the document, shows one in
// the view and hears of the page's selection. The engine is not here: a document lists no anchor,
// so the tree stays empty, and renaming, moving and showing reach no document.

using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class AnchorsPageDataSource
    {
        void FillAnchors(AnchorEntryModel root, bool hierarchical)
        {
        }

        void SetAnchorName(AnchorEntryModel anchor, string name)
        {
        }

        void MoveAnchors(IEnumerable<AnchorEntryModel> anchors, AnchorEntryModel target, bool link)
        {
        }

        public void BringItemIntoView(AnchorEntryModel anchor)
        {
        }

        public void OnSelectedAnchorsChanged()
        {
        }
    }
}
