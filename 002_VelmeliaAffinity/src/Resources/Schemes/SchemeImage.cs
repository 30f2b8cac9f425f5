using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Resources.Schemes
{
	/// <summary>
	/// Image of the named icon of the active scheme. It reloads when the scheme changes.
	/// </summary>
	public class SchemeImage : Image
	{
		public static readonly DependencyProperty ImageNameProperty =
			DependencyProperty.Register("ImageName", typeof(string), typeof(SchemeImage),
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

		/// <summary>
		/// The icon of that name from the image service, of the given scheme (the active one when
		/// null), as it is: only the normal render mode is asked for. Null when there is no name, no
		/// service or no such icon.
		/// </summary>
		public static ImageSource GetImageSource(string name, string schemeName, RenderMode renderMode, Brush monochromeBrush)
		{
			if (string.IsNullOrEmpty(name))
				return null;

			IImageService images = Application.Current?.GetService<IImageService>();
			if (images == null)
				return null;

			return images.GetIcon(name, schemeName ?? Application.Current.GetService<ISchemeService>()?.ActiveScheme?.SchemeName);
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
			Source = GetImageSource(ImageName, null, RenderMode.Normal, null);
		}
	}
}
