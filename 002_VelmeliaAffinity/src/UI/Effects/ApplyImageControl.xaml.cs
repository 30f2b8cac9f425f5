/*
 * Lets layer items be dropped onto this grid. Drags carrying a LayersDataSourceItem are marked
 * handled, and a drop passes that item to the ApplyImageToolPanelDataSource held in DataContext.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for ApplyImageControl.xaml
    /// </summary>
    public partial class ApplyImageControl : Grid
    {
        public ApplyImageControl()
        {
            InitializeComponent();
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            if (e.Data.GetDataPresent(typeof(LayersDataSourceItem)))
            {
                // Marking the event handled stops DragOver from routing further up the element
                // tree.
                e.Handled = true;
            }
        }
        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);

            if (e.Data.GetDataPresent(typeof(LayersDataSourceItem)))
            {
                LayersDataSourceItem droppedItem = e.Data.GetData(typeof(LayersDataSourceItem)) as LayersDataSourceItem;
                var context = this.DataContext as ApplyImageToolPanelDataSource;
                // DataContext must be an ApplyImageToolPanelDataSource at this point.
                context.OnDrop(droppedItem);


            }
        }

    }
}
