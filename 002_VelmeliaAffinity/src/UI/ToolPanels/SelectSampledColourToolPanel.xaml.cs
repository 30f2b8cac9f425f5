using System;
using System.Windows;
using Velmelia.Interop.Persona;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.ToolPanels
{
    /// <summary>
    /// A tool panel allowing the user to multisample colours on screen
    /// </summary>
    public partial class SelectSampledColourToolPanel : ToolPanel
    {
        // We have a datasource only (no extra model types)
        public SelectSampledColourToolPanel()
        {
            InitializeComponent();

            // DataSource casts DataContext to ToolPanelDataSource, so the context must be set
            // right after InitializeComponent and must derive from that type.
            this.DataContext = new SelectSampledColourToolPanelDataSource();
        }
        
        /// <summary>
        /// Apply records the close action before closing, so OnClosed commits the sampled colours.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e) => Apply();

        /// <summary>
        /// Cancel makes OnClosed call OnCancel on the data source.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e) => Cancel();
    }
}
