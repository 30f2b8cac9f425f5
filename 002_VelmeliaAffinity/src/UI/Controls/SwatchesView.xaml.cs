using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The swatches of the current palette, from a swatch palette data source of its own.
    /// Swatches are reordered, and fills added, by dragging, through DefaultSwatchesDragHandler
    /// and DefaultSwatchesDropHandler.
    /// </summary>
    public partial class SwatchesView : UserControl
    {
        public SwatchesView()
        {
            // Made before InitializeComponent so the XAML bindings to them find them.
            DragHandler = new DefaultSwatchesDragHandler();
            DropHandler = new DefaultSwatchesDropHandler(this);

            InitializeComponent();

            DataSource = new SwatchPaletteDataSource(Application.Current);
        }

        /// <summary>
        /// Kept in DataContext, so the list binds to it.
        /// </summary>
        public SwatchPaletteDataSource DataSource
        {
            get { return DataContext as SwatchPaletteDataSource; }
            private set { DataContext = value; }
        }

        public DefaultSwatchesDragHandler DragHandler { get; }

        public DefaultSwatchesDropHandler DropHandler { get; }
    }
}
