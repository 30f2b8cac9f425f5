using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.Data;
using Velmelia.Windows.UI;
using Velmelia.Affinity.Resources.Schemes;

namespace Velmelia.Affinity.UI.Controls
{

	/// <summary>
	/// A custom button that paints the selected fill within itself.
	/// </summary>
	public class FillContextButton : ToggleButton
	{
		/// <summary>
		/// Set on the second press of a double-click and read on the release that follows. Any
		/// single press clears it again.
		/// </summary>
		private bool _doubleClicked = false;

		/// <summary>
		/// Rasterised fill that OnRender rebuilds lazily. Invalidate drops it whenever an input to
		/// the painting changes.
		/// </summary>
		private BitmapSource _bitmapSource;
		/// <summary>
		/// Icon image kept until the next Invalidate, so a scheme change reloads it.
		/// </summary>
		private ImageSource _imageSourceCached;

		#region Dependency properties
		private static DependencyProperty FillProperty;
		private static DependencyProperty ColourProfileProperty;
		private static DependencyProperty InnerStrokeProperty;
		private static DependencyProperty OuterStrokeProperty;
		private static DependencyProperty ColourContextAsLineProperty;
		private static DependencyProperty DoubleClickCommandProperty;
		private static DependencyProperty CornerRadiusProperty;
		private static DependencyProperty IconProperty;

		public string Icon
		{
			get { return (string)GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}

		public CornerRadius CornerRadius
		{
			get { return (CornerRadius)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}

		public ICommand DoubleClickCommand
		{
			get { return (ICommand)GetValue(DoubleClickCommandProperty); }
			set { SetValue(DoubleClickCommandProperty, value); }
		}

		public IFillDataSource Fill
		{
			get { return (IFillDataSource)GetValue(FillProperty); }
			set { SetValue(FillProperty, value); }
		}

		public ColourProfiles ColourProfile
		{
			get { return (ColourProfiles)GetValue(ColourProfileProperty); }
			set { SetValue(ColourProfileProperty, value); }
		}

		public Brush InnerStroke
		{
			get { return (Brush)GetValue(InnerStrokeProperty); }
			set { SetValue(InnerStrokeProperty, value); }
		}

		public Brush OuterStroke
		{
			get { return (Brush)GetValue(OuterStrokeProperty); }
			set { SetValue(OuterStrokeProperty, value); }
		}

		public bool ColourContextAsLine
		{
			get { return (bool)GetValue(ColourContextAsLineProperty); }
			set { SetValue(ColourContextAsLineProperty, value); }
		}

		/// <summary>
		/// Shared change callback for every property that affects the painted fill. It drops both
		/// caches so the next render rebuilds them instead of reusing old pixels.
		/// </summary>
		static void OnFillChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			FillContextButton b = (FillContextButton)d;
			b.Invalidate();
		}

		#endregion Dependency properties

		/// <summary>
		/// Static constructor
		/// </summary>
		static FillContextButton()
		{
			FillProperty = DependencyProperty.Register(
				"Fill",
				typeof(IFillDataSource),
				typeof(FillContextButton),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnFillChanged));
			ColourProfileProperty = DependencyProperty.Register(
				"ColourProfile",
				typeof(ColourProfiles),
				typeof(FillContextButton),
				new FrameworkPropertyMetadata(new ColourProfiles(), FrameworkPropertyMetadataOptions.AffectsRender, OnFillChanged));
			InnerStrokeProperty = DependencyProperty.Register(
				"InnerStroke",
				typeof(Brush),
				typeof(FillContextButton),
				new FrameworkPropertyMetadata(Brushes.Transparent, FrameworkPropertyMetadataOptions.AffectsRender, OnFillChanged));
			OuterStrokeProperty = DependencyProperty.Register(
				"OuterStroke",
				typeof(Brush),
				typeof(FillContextButton),
				new FrameworkPropertyMetadata(Brushes.Transparent, FrameworkPropertyMetadataOptions.AffectsRender, OnFillChanged));
			ColourContextAsLineProperty = DependencyProperty.Register(
				"ColourContextAsLine",
				typeof(bool),
				typeof(FillContextButton),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, OnFillChanged));
			DoubleClickCommandProperty = DependencyProperty.Register(
				"DoubleClickCommand",
				typeof(ICommand),
				typeof(FillContextButton),
				new FrameworkPropertyMetadata(null));
			CornerRadiusProperty = DependencyProperty.Register(
				"CornerRadius",
				typeof(CornerRadius),
				typeof(FillContextButton),
				new FrameworkPropertyMetadata(null));
			IconProperty = DependencyProperty.Register(
				"Icon",
				typeof(string),
				typeof(FillContextButton),
				new FrameworkPropertyMetadata(null));
			// Points the default style lookup at this type, so a theme style keyed on
			// FillContextButton applies instead of the ToggleButton style.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(FillContextButton), new FrameworkPropertyMetadata(typeof(FillContextButton)));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public FillContextButton()
		{
			Focusable = false;
			IsEnabledChanged += FillContextButton_IsEnabledChanged;
			IsVisibleChanged += FillContextButton_IsVisibleChanged;
		}

		private void FillContextButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// The scheme subscription exists only while the button is visible, so a hidden button
		/// misses scheme changes. The Invalidate on becoming visible catches up on any that were
		/// missed. Without a window service the button never reacts to scheme changes.
		/// </summary>
		private void FillContextButton_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			IWindowService ws = Application.Current.GetService<IWindowService>();

			if (ws == null)
				return;

			if (IsVisible)
			{
				Invalidate();
				ws.ActiveSchemeChanged += WndSvc_ActiveSchemeChanged;
			}
			else
			{
				ws.ActiveSchemeChanged -= WndSvc_ActiveSchemeChanged;
			}
		}

		private void WndSvc_ActiveSchemeChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		private void Invalidate()
		{
			_bitmapSource = null;
			_imageSourceCached = null;
			InvalidateVisual();
		}

		/// <summary>
		/// Returns the standard image for the context button 
		/// </summary>
		protected ImageSource GetImageSource()
		{
			// No icon name means no icon area, and OnRender then gives the whole button to the
			// fill.
			if (string.IsNullOrEmpty(Icon))
				return null;

			if (_imageSourceCached == null)
				_imageSourceCached = SchemeImage.GetImageSource(Icon, null, RenderMode.Normal, null);

			return _imageSourceCached;
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);

			// When the command helper reports success, the press is marked handled and goes no
			// further.
			if (e.ClickCount == 2)
			{
				// Save that this click resulted in a double-click so we can use it
				// in other mouse event handlers
				_doubleClicked = true;

				var doubleClickCommand = DoubleClickCommand;
				if (doubleClickCommand != null && CommandHelper.ExecuteCommand(doubleClickCommand, this, CommandParameter))
				{
					e.Handled = true;
					return;
				}
			}
			else
			{
				_doubleClicked = false;
			}
		}

		/// <summary>
		/// Called when the left button is released
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);

			// Paired with the flag set on the double-click press, so the release of that press is
			// swallowed as well.
			if (IsPressed == false && _doubleClicked == true)
			{
				// If we handled a double-click on the button, also mark the mouse
				// up as being handled so the button isn't pressed
				e.Handled = true;
			}
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			// Calculate basic sizing and positions for drawing
			Rect contextRect = new Rect(0, 0, ActualWidth, ActualHeight);

			// Height over width. A value of 1 within tolerance selects the circle below, and
			// anything else selects a rounded rectangle. Since radius works out to half the
			// height, a 24 by 24 button gets radius 12.
			double aspectRatio = ActualHeight / ActualWidth;

			double radius = (contextRect.Width / 2) * aspectRatio;
			Point centre = new Point(contextRect.Width / 2, contextRect.Height / 2);

			ImageSource imageSource = GetImageSource();

			if (imageSource != null)
			{
				// Reduce the height of the context rect to make space for the icon above
				const double extraSpaceNeeded = 6;
				// For a 32 by 32 button this gives a 26 high icon and a fill strip 20 wide and 6
				// high, which ends up at Y 26.
				contextRect.Height = extraSpaceNeeded;
				contextRect.Inflate(-extraSpaceNeeded, 0);

				// radius is used to calculate the size of the geometries drawn later (eg. if it's a circle or square)
				radius = extraSpaceNeeded * aspectRatio;

				// Recalculate the center after those changes since that's used below
				centre = contextRect.Center();

				// Work out the size of the icon image
				double imageAspectRatio = imageSource.Height / imageSource.Width;
				double height = ActualHeight - extraSpaceNeeded;
				double width = height / imageAspectRatio;

				// Draw the image at the center top of the button
				drawingContext.DrawImage(imageSource, new Rect(centre.X - width / 2, 0, width, height));

				// Move the context rect down below the icon
				contextRect.Y += height;
			}

			System.Windows.Media.Geometry contextCircleGeometry = null;
			System.Windows.Media.Geometry contextCircleColourHoleGeometry = null;
			System.Windows.Media.Geometry contextCircleInnerOutlineExcludeColourGeo = null;
			System.Windows.Media.Geometry contextCircleColourHoleInnerOutlineExcludeColourGeo = null;

			// For radius 12 the circles are 12 for the outer edge, 6 for the colour hole, 11 for
			// the inner outline and 5 for the hole outline.
			if (Tolerances.AreClose(aspectRatio, 1))
			{
				// We're making a circle - it's simple!!
				contextCircleGeometry = new EllipseGeometry(centre, radius, radius);
				contextCircleColourHoleGeometry = new EllipseGeometry(centre, radius - 6, radius - 6);
				contextCircleInnerOutlineExcludeColourGeo = new EllipseGeometry(centre, radius - 1, radius - 1);
				contextCircleColourHoleInnerOutlineExcludeColourGeo = new EllipseGeometry(centre, radius - 7, radius - 7);
			}
			else
			{
				// We're making a rounded square!!
				// This seems to be drawn with it's own specific radius size. It's half the other radius?
				radius = radius * 0.5;
				// The hole is the rectangle inset by the corner radius plus 2 on every side. For
				// example, a 40 by 20 button gives a corner radius of 5 and a hole 26 by 6.
				Rect roundedRect = contextRect;
				const double radiusOffset = 2.0;

				contextCircleGeometry = new RectangleGeometry(roundedRect, radius, radius);
				roundedRect.Inflate(-(radius + radiusOffset), -(radius + radiusOffset));
				contextCircleColourHoleGeometry = new RectangleGeometry(roundedRect, radius - 6, radius - 6);

				Rect roundedRect2 = contextRect;
				contextCircleInnerOutlineExcludeColourGeo = new RectangleGeometry(roundedRect2, radius, radius);
				roundedRect2.Inflate(-(radius + radiusOffset), -(radius + radiusOffset));
				contextCircleColourHoleInnerOutlineExcludeColourGeo = new RectangleGeometry(roundedRect2, radius - 6, radius - 6);
			}

			// Fill the colour hole with a transparent brush
			drawingContext.DrawGeometry(new SolidColorBrush(Colors.Transparent), null, contextCircleColourHoleGeometry);

			// Generate a clip region so that the actual colour is not drawn in the middle of (one of) the contextual tool refs.
			System.Windows.Media.Geometry outerCircleToActuallyClipWith = contextCircleGeometry;
			// With ColourContextAsLine the hole is cut out of both the clip and the outline
			// shapes, so the fill shows only as a ring.
			if (ColourContextAsLine)
				outerCircleToActuallyClipWith = new CombinedGeometry(GeometryCombineMode.Exclude, contextCircleGeometry, contextCircleColourHoleGeometry);

			System.Windows.Media.Geometry innerOutlineGeoToActuallyClipWith = contextCircleInnerOutlineExcludeColourGeo;
			if (ColourContextAsLine)
				innerOutlineGeoToActuallyClipWith = new CombinedGeometry(GeometryCombineMode.Exclude, contextCircleInnerOutlineExcludeColourGeo, contextCircleColourHoleInnerOutlineExcludeColourGeo);

			// A disabled button paints no fill and no outer border; only the inner outline is
			// drawn.
			if (IsEnabled)
			{
				drawingContext.PushClip(innerOutlineGeoToActuallyClipWith);
				
				// With no profile or no fill the clipped area stays empty, and the clip pushed
				// above is still popped below.
				if (ColourProfile != null && Fill != null)
				{
					// Internalised colour context changed so we need to recreate the cached image
					if (_bitmapSource == null)
					{
						// The constructor seems slow...
						using (FillRasterBitmap fillRaster = new FillRasterBitmap(ColourProfile, Fill, true))
						{
							// Latch the actual dims we want
							fillRaster.Resize(VisualTreeHelper.GetDpi(this).DpiScaleX, ((int)contextRect.Width), ((int)contextRect.Height));
							
							// WPF now has the context image cached here
							int stride = fillRaster.PixelWidth * 4;
							// Four bytes per pixel. For example, a 20 by 6 pixel raster gives a
							// stride of 80 and a 480 byte buffer. Resize scales by the DPI, so
							// pixel sizes can exceed contextRect.
							byte[] pixelBytes = new byte[stride * fillRaster.PixelHeight];
							fillRaster.CopyPixels(pixelBytes, stride, 0);
							
							// Copying into a BitmapSource lets the cache outlive the raster, which
							// the using block disposes.
							_bitmapSource = BitmapSource.Create(fillRaster.PixelWidth, fillRaster.PixelHeight, 96, 96, fillRaster.Format, null, pixelBytes, stride);
						}
					}

					if (_bitmapSource != null)
					{
						// Draw the colour context item in the middle of the button
						drawingContext.DrawImage(_bitmapSource, contextRect);
					}
				}

				// Pops the clip pushed above, so the outlines that follow are drawn unclipped.
				drawingContext.Pop();
			}

			// Now redraw the inner circle border for the button colour context item
			drawingContext.DrawGeometry(null, new System.Windows.Media.Pen(InnerStroke, 1.0), innerOutlineGeoToActuallyClipWith);

			if (IsEnabled)
			{
				// Outer border for the context item
				drawingContext.DrawGeometry(null, new System.Windows.Media.Pen(OuterStroke, 1.5), outerCircleToActuallyClipWith);
			}
		}
	}
}
