/*
 * Tool panel shared by four selection-modifying tools. The constructor picks a localized title for
 * the given tool and binds a ModifySelectionDataSource created for that same tool. The Apply and
 * Cancel buttons call the base ToolPanel's methods.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.ToolPanels
{
    /// <summary>
    /// Interaction logic for ModifySelectionToolPanel.xaml
    /// </summary>
    public partial class ModifySelectionToolPanel : ToolPanel
    {
        protected ModifySelectionDataSource SelectionDataSource;

        public ModifySelectionToolPanel(ToolType tool)
        {
            InitializeComponent();

            // A tool outside these four cases keeps whatever title the XAML sets, yet still gets a
            // data source for that tool below.
            switch (tool)
            {
                case ToolType.GrowShrinkSelection:
                    this.Title = StringTable.GrowShrinkSelectionToolPanel_TitleLabel;
                    break;

                case ToolType.FeatherSelection:
                    this.Title = StringTable.FeatherSelectionToolPanel_TitleLabel;
                    break;

                case ToolType.SmoothSelection:
                    this.Title = StringTable.SmoothSelectionToolPanel_TitleLabel;
                    break;

                case ToolType.OutlineSelection:
                    this.Title = StringTable.OutlineSelectionToolPanel_TitleLabel;
                    break;

            }

            // The data source is kept in a protected field as well as in DataContext, so derived
            // panels can reach the same instance that the bindings use.
            SelectionDataSource = new ModifySelectionDataSource(tool);

            DataContext = SelectionDataSource;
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
