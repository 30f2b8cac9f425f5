using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Draws its Source picture stretched over the area inside its padding, on its background.
	/// Subclasses set Source to the bitmap they build.
	/// </summary>
	public class RasterBitmapCell : Control
	{
		public static readonly DependencyProperty SourceProperty =
			DependencyProperty.Register("Source", typeof(ImageSource), typeof(RasterBitmapCell),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

		public RasterBitmapCell()
		{
			Focusable = true;
		}

		public ImageSource Source
		{
			get => (ImageSource)GetValue(SourceProperty);
			set => SetValue(SourceProperty, value);
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);

			Rect bounds = new Rect(0, 0, ActualWidth, ActualHeight);
			if (Background != null)
				drawingContext.DrawRectangle(Background, null, bounds);

			double width = ActualWidth - Padding.Left - Padding.Right;
			double height = ActualHeight - Padding.Top - Padding.Bottom;
			if (Source != null && width > 0 && height > 0)
				drawingContext.DrawImage(Source, new Rect(Padding.Left, Padding.Top, width, height));
		}
	}
}
