/*
 * Grid-based control whose code-behind only loads its XAML-defined content in the constructor,
 * adding no logic.
 */
using Velmelia.Affinity.Effects;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for MacroControl.xaml
    /// </summary>
    public partial class MacroControl : Grid
    {
        public MacroControl()
        {
            InitializeComponent();
        }
    }
}
