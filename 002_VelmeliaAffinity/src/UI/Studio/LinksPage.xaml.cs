/*
 * Hosts a links page whose data context is a LinksPageDataSource, and accepts layer items dragged
 * onto link targets. Drag-over and drop both hit-test the pointer, walk up to the SchemeImage
 * named PART_Target and use its LinkTarget data context. Drag-over asks CanDropNode before showing
 * Copy, while drop passes the node to DropNode.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.Resources.Schemes;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Studio
{
	public partial class LinksPage : Border
	{
		public LinksPageDataSource DataSource
		{
			get { return (LinksPageDataSource) DataContext; }
			private set { DataContext = value; }
		}

		public LinksPage()
		{
			InitializeComponent();

			DataSource = new LinksPageDataSource();

			// Notifications are attached only while the page is visible and detached once it is
			// hidden.
			IsVisibleChanged += LinksPage_IsVisibleChanged;
		}

		private void LinksPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsVisible)
			{
				DataSource.AttachNotifications();
			}
			else
			{
				DataSource.DetachNotifications();
			}
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			// Starting from None means any failed check below leaves the drag refused.
			e.Effects = DragDropEffects.None;

			var p = e.GetPosition(this);

			var hitTest = this.InputHitTest(p);
			if (hitTest != null)
			{
				var schemeImage = (hitTest as DependencyObject).FindVisualAncestorOfName<SchemeImage>("PART_Target");
				if (schemeImage != null && schemeImage.DataContext is LinkTarget linkTarget && e.Data.GetDataPresent(typeof(LayersDataSourceItem)) )
				{
					var node = e.Data.GetData(typeof(LayersDataSourceItem)) as LayersDataSourceItem;
					if (node != null && DataSource.CanDropNode(linkTarget, node))
					{
						e.Effects = DragDropEffects.Copy;
						base.OnDragOver(e);
						return;
					}
				}
			}

			// Only refused drags reach here, and marking them handled keeps the None effect.
			e.Handled = true;
		}

		protected override void OnDrop(DragEventArgs e)
		{
			base.OnDrop(e);

			var p = e.GetPosition(this);

			var hitTest = this.InputHitTest(p);
			if (hitTest != null)
			{
				var schemeImage = (hitTest as DependencyObject).FindVisualAncestorOfName<SchemeImage>("PART_Target");
				if (schemeImage != null && schemeImage.DataContext is LinkTarget linkTarget && e.Data.GetDataPresent(typeof(LayersDataSourceItem)))
				{
					var node = e.Data.GetData(typeof(LayersDataSourceItem)) as LayersDataSourceItem;
					if (node != null)
					{
						DataSource.DropNode(linkTarget, node);
					}
				}
			}
		}
	}
}
