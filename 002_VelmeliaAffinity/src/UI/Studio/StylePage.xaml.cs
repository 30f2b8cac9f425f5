using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The studio page of styles, found by its identifier in PageIds and shown or hidden by its
    /// toggle command. Its styles view lists the styles of its data source.
    /// </summary>
    public partial class StylePage : Border
    {
        public StylesDataSource DataSource => (StylesDataSource)DataContext;

        public StylePage()
        {
            InitializeComponent();

            DataContext = new StylesDataSource();
        }
    }
}
