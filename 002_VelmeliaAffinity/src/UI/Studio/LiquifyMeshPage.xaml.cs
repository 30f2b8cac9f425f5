/*
 * Code-behind for a bordered page that binds its XAML to a new LiquifyMeshPageDataSource as
 * DataContext.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class LiquifyMeshPage : Border
    {
        public LiquifyMeshPage()
        {
            InitializeComponent();

            DataContext = new LiquifyMeshPageDataSource();
        }
    }
}
