/*
 * Code-behind for the TIFF export tab, a Grid whose content InitializeComponent loads from its
 * XAML.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Export
{
    public partial class TiffTabContent : Grid
    {
        public TiffTabContent()
        {
            InitializeComponent();
        }
    }
}
