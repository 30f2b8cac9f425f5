/*
 * Tool panel for generative inpainting. It sets a new data source as its own DataContext when
 * constructed and routes the Apply and Cancel buttons straight to the base ToolPanel's Apply and
 * Cancel.
 */
using Velmelia.Interop.Persona.Commands;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.ToolPanels
{
    /// <summary>
    /// Interaction logic for GenerativeInpaintingToolPanel.xaml
    /// </summary>
    public partial class GenerativeInpaintingToolPanel : ToolPanel
    {
        public GenerativeInpaintingToolPanel()
        {
            InitializeComponent();
            DataContext = new GenerativeInpaintingToolPanelDataSource();
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Cancel();
        }

    }
}
