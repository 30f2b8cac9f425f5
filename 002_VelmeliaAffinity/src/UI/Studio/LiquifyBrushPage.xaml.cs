/*
 * Code-behind for a bordered page whose XAML binds to a new LiquifyBrushPageDataSource set as
 * DataContext after loading.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class LiquifyBrushPage : Border
    {
        public LiquifyBrushPage()
        {
            InitializeComponent();

            DataContext = new LiquifyBrushPageDataSource();
        }
    }
}
