using System;
using System.Windows;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.ToolPanels
{
    /// <summary>
    /// A refine selection tool panel.
    /// </summary>
    public partial class RefineSelectionToolPanel : ToolPanel
    {
        // We have a datasource only (no extra model types)
        public RefineSelectionToolPanel()
        {
            InitializeComponent();

            // The base DataSource and DocumentView members cast this DataContext, so it must
            // derive from ToolPanelDataSource.
            this.DataContext = new RefineSelectionToolPanelDataSource();
        }

        /// <summary>
        /// Records Apply as the close action, so closing commits the refined selection.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e) => Apply();

        /// <summary>
        /// Records Cancel as the close action, so closing discards the refinement.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e) => Cancel();
    }
}
