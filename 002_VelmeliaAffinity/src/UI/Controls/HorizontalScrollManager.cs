/*
 * Keeps a scroll bar and several scroll viewers at one horizontal offset, and sizes the scroll
 * bar's viewport to the first viewer's rendered width, published as VisibleWidth.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	public class HorizontalScrollManager : ScrollManager
	{
		/// <summary>
		/// Last offset pushed either way; a viewer change equal to it is not written back, so
		/// offsets do not echo between bar and viewers.
		/// </summary>
		private double valueOld;

		public double VisibleWidth => visibleWidth;

		private double visibleWidth = 1.0;

		public HorizontalScrollManager()
		{

		}

		protected override void OnScrollBarValueChange(RoutedPropertyChangedEventArgs<double> e)
		{
			valueOld = e.NewValue;
			foreach (ScrollViewer viewer in this.Viewers)
			{
				if ((double)viewer.HorizontalOffset != e.NewValue)
				{
					viewer.ScrollToHorizontalOffset(e.NewValue);
				}
			}
		}

		protected override void OnViewerScrollChange(ScrollChangedEventArgs e)
		{
			double offset = e.HorizontalOffset;
			if (e.HorizontalChange != 0.0 && offset != valueOld)
			{
				ScrollBar.Value = offset;
				valueOld = offset;
			}
		}

		protected override void OnViewerLayoutUpdated()
		{
			ScrollViewer vwr0 = (ScrollViewer)Viewers[0];
			if (vwr0.RenderSize.Width != visibleWidth)
			{
				visibleWidth = vwr0.RenderSize.Width;
				this.OnPropertyChanged("VisibleWidth");
			}
			if (ScrollBar.ViewportSize != visibleWidth)
			{
				ScrollBar.ViewportSize = visibleWidth;
			}
		}

	}
}
