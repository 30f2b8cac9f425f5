using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Affinity;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI.Studio;
using Velmelia.Affinity.Services;

namespace Velmelia.Affinity.UI.MaskLayerPanels
{
    /// <summary>
    /// Interaction logic for MaskLayerPanel.xaml
    /// </summary>
    public partial class MaskLayerPanel : AffinityDialog
    {
        public MaskLayerPanelDataSource DataSource
        {
            // Null when DataContext holds anything other than a MaskLayerPanelDataSource.
            get { return DataContext as MaskLayerPanelDataSource; }
            set
            {
                // Assigning disposes the previous source, even when the same instance is assigned
                // again. A replaced source must not be used afterwards.
                if (DataContext != null)
                    (DataContext as MaskLayerPanelDataSource).Dispose();

                DataContext = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MaskLayerPanel(MaskLayerPanelDataSource dataSource)
        {
            InitializeComponent();
            MoveWithParent = true;
            OverrideFocus = false;
            // Set after InitializeComponent, so the bindings created from the XAML pick up this
            // source.
            DataSource = dataSource;
        }

        /// <summary>
        /// Handles a request to show the Layer Panel's Blend options
        /// </summary>
        private void BlendOptions_Click(object sender, RoutedEventArgs e)
        {
            // We won't be able to instantiate the Blend Options, if there is no active document to check
            if (DataContext != null)
            {
                Application.Current.GetService<PanelService>().ShowBlendOptions();
            }
        }
    }
}
