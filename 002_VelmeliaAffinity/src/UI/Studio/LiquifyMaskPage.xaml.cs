/*
 * Code-behind for a bordered page that binds its XAML to a new LiquifyMaskPageDataSource as
 * DataContext.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class LiquifyMaskPage : Border
    {
        public LiquifyMaskPage()
        {
            InitializeComponent();

            DataContext = new LiquifyMaskPageDataSource();
        }
    }
}
