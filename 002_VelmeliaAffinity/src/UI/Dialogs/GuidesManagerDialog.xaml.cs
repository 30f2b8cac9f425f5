namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The guides of the document, horizontal and vertical, each in its list. The guides manager
    /// command and the editing of a guide on the ruler open it, the latter with that guide
    /// selected.
    /// </summary>
    public partial class GuidesManagerDialog : AffinityDialog
    {
        public GuidesManagerDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selects the guide of the given index in the list of its direction.
        /// </summary>
        public void SelectGuide(bool horz, int index)
        {
            if (horz)
            {
                HorizontalGuidesList.SelectedIndex = index;
            }
            else
            {
                VerticalGuidesList.SelectedIndex = index;
            }
        }
    }
}
