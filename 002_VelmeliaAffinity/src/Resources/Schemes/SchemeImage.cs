using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Resources.Schemes
{
	/// <summary>
	/// Image of the named icon of the active scheme, shown as it is, in grey or as a one-colour
	/// silhouette (RenderMode). It reloads when the scheme changes.
	/// </summary>
	public class SchemeImage : Image
	{
		public static readonly DependencyProperty ImageNameProperty =
			DependencyProperty.Register("ImageName", typeof(string), typeof(SchemeImage),
				new FrameworkPropertyMetadata(null, OnImagePropertyChanged));

		public static readonly DependencyProperty RenderModeProperty =
			DependencyProperty.Register("RenderMode", typeof(RenderMode), typeof(SchemeImage),
				new FrameworkPropertyMetadata(RenderMode.Normal, OnImagePropertyChanged));

		public static readonly DependencyProperty MonochromeBrushProperty =
			DependencyProperty.Register("MonochromeBrush", typeof(Brush), typeof(SchemeImage),
				new FrameworkPropertyMetadata(null, OnImagePropertyChanged));

		public SchemeImage()
		{
			Loaded += (sender, e) =>
			{
				ISchemeService schemes = Application.Current?.GetService<ISchemeService>();
				if (schemes != null)
					schemes.SchemeChanged += OnSchemeChanged;
				UpdateSource();
			};
			Unloaded += (sender, e) =>
			{
				ISchemeService schemes = Application.Current?.GetService<ISchemeService>();
				if (schemes != null)
					schemes.SchemeChanged -= OnSchemeChanged;
			};
		}

		public string ImageName
		{
			get => (string)GetValue(ImageNameProperty);
			set => SetValue(ImageNameProperty, value);
		}

		public RenderMode RenderMode
		{
			get => (RenderMode)GetValue(RenderModeProperty);
			set => SetValue(RenderModeProperty, value);
		}

		/// <summary>
		/// The colour of the silhouette in RenderMode.Monochrome; black when not set.
		/// </summary>
		public Brush MonochromeBrush
		{
			get => (Brush)GetValue(MonochromeBrushProperty);
			set => SetValue(MonochromeBrushProperty, value);
		}

		/// <summary>
		/// The icon of that name from the image service, of the given scheme (the active one when
		/// null), in the given render mode. Null when there is no name, no service or no such icon.
		/// </summary>
		public static ImageSource GetImageSource(string name, string schemeName, RenderMode renderMode, Brush monochromeBrush)
		{
			if (string.IsNullOrEmpty(name))
				return null;

			IImageService images = Application.Current?.GetService<IImageService>();
			if (images == null)
				return null;

			ImageSource source = images.GetIcon(name, schemeName ?? Application.Current.GetService<ISchemeService>()?.ActiveScheme?.SchemeName);
			if (source == null)
				return null;

			switch (renderMode)
			{
				case RenderMode.Greyscale:
					if (source is BitmapSource bitmap)
					{
						FormatConvertedBitmap grey = new FormatConvertedBitmap(bitmap, PixelFormats.Gray8, null, 0);
						grey.Freeze();
						return grey;
					}
					return source;

				case RenderMode.Monochrome:
					{
						// The icon's alpha cuts the brush: one colour wherever the icon is drawn.
						Rect bounds = new Rect(0, 0, source.Width, source.Height);
						GeometryDrawing fill = new GeometryDrawing(monochromeBrush ?? Brushes.Black, null, new RectangleGeometry(bounds));
						DrawingGroup group = new DrawingGroup();
						group.OpacityMask = new ImageBrush(source);
						group.Children.Add(fill);
						DrawingImage silhouette = new DrawingImage(group);
						silhouette.Freeze();
						return silhouette;
					}

				default:
					return source;
			}
		}

		private static void OnImagePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((SchemeImage)d).UpdateSource();
		}

		private void OnSchemeChanged(object sender, System.EventArgs e)
		{
			UpdateSource();
		}

		private void UpdateSource()
		{
			Source = GetImageSource(ImageName, null, RenderMode, MonochromeBrush);
		}
	}
}
