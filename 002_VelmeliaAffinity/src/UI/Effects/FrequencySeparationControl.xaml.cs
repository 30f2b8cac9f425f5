/*
 * Grid-based control whose code-behind does nothing beyond loading its XAML-defined content in the
 * constructor, adding no logic of its own.
 */
using Velmelia.Affinity.Effects;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for FrequencySeparationControl.xaml
    /// </summary>
    public partial class FrequencySeparationControl : Grid
    {
        
        public FrequencySeparationControl()
        {
            InitializeComponent();
        }
    }
}
