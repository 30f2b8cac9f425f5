using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.Anchors
{
    /// <summary>
    /// Tree node holding an AnchorEntryModel and an edit-mode flag: a row of the index page's
    /// kind whose entry is an anchor.
    /// </summary>
    class AnchorEntryTreeNodeViewModel : 
        UI.Studio.Index.IndexEntryTreeNodeViewModel
    {
        public new AnchorEntryModel Source
		{
            set { base.Source = value; }

            get { return (AnchorEntryModel)base.Source; } 
		}
    }
}
