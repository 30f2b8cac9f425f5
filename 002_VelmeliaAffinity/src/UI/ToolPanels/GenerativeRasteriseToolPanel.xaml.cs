/*
 * Tool panel for generative rasterising. It sets a new data source as its DataContext and routes
 * its buttons to the base ToolPanel's Apply and Cancel.
 */
using Velmelia.Interop.Persona.Commands;
using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.ToolPanels
{
    /// <summary>
    /// Interaction logic for GenerativeRasteriseToolPanel.xaml
    /// </summary>
    public partial class GenerativeRasteriseToolPanel : ToolPanel
    {
        DelegateCommand _applyCommand;

        public DelegateCommand ApplyCommand
        {
            get => _applyCommand;
        }

        public GenerativeRasteriseToolPanel()
        {
            InitializeComponent();

            // The command ignores its parameter, so invoking ApplyCommand through a binding does
            // exactly what the Apply button does.
            _applyCommand = new DelegateCommand(_ =>
                                 {
                                     Apply();
                                 });

            DataContext = new GenerativeRasteriseToolPanelDataSource();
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
