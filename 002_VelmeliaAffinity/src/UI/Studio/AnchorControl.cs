using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// User control for choosing an anchor.
	/// </summary>
	internal class AnchorControl : UserControl
	{
		/// <summary>
		/// Base brush property.
		/// </summary>
		public static readonly DependencyProperty BaseBrushProperty;

		/// <summary>
		/// First handle brush property.
		/// </summary>
		public static readonly DependencyProperty FirstHandleBrushProperty;

		/// <summary>
		/// Normal handle brush property.
		/// </summary>
		public static readonly DependencyProperty HandleBrushProperty;

		/// <summary>
		/// Pen brush property.
		/// </summary>
		public static readonly DependencyProperty PenBrushProperty;

		/// <summary>
		/// Chosen anchor.
		/// </summary>
		private SpatialAnchorType anchor;

		/// <summary>
		/// Class constructor.
		/// </summary>
		static AnchorControl()
		{
			// Register dependency properties
			BaseBrushProperty = RegisterBrushProperty("BaseBrush");
			FirstHandleBrushProperty = RegisterBrushProperty("FirstHandleBrush");
			HandleBrushProperty = RegisterBrushProperty("HandleBrush");
			PenBrushProperty = RegisterBrushProperty("PenBrush");

			// Enabled state changes handle size and brush, so a change in it must trigger a
			// redraw. Controls start disabled by default.
			IsEnabledProperty.OverrideMetadata(typeof(AnchorControl),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public AnchorControl()
		{
			// default to top left
			anchor = SpatialAnchorType.TopLeft;
			IsEnabled = false;
		}

		/// <summary>
		/// Gets or sets selected anchor of control.
		/// </summary>
		public SpatialAnchorType Anchor
		{
			get { return anchor; }
			set
			{
				anchor = value;
				InvalidateVisual();

				// Setting the anchor raises the event even when the value is unchanged, including
				// repeated clicks on the same handle.
				AnchorChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Occurs when the selected anchor changes.
		/// </summary>
		public event EventHandler AnchorChanged;

		/// <summary>
		/// Base brush property.
		/// </summary>
		public Brush BaseBrush
		{
			get { return (Brush) GetValue(BaseBrushProperty); }
			set { SetValue(BaseBrushProperty, value); }
		}

		/// <summary>
		/// First handle brush property.
		/// </summary>
		public Brush FirstHandleBrush
		{
			get { return (Brush) GetValue(FirstHandleBrushProperty); }
			set { SetValue(FirstHandleBrushProperty, value); }
		}

		/// <summary>
		/// Normal handle brush property.
		/// </summary>
		public Brush HandleBrush
		{
			get { return (Brush) GetValue(HandleBrushProperty); }
			set { SetValue(HandleBrushProperty, value); }
		}

		/// <summary>
		/// Pen brush property.
		/// </summary>
		public Brush PenBrush
		{
			get { return (Brush) GetValue(PenBrushProperty); }
			set { SetValue(PenBrushProperty, value); }
		}

		/// <summary>
		/// Called when the Control should draw itself.
		/// </summary>
		/// <param name="drawingContext">The context to draw within.</param>
		protected override void OnRender(DrawingContext drawingContext)
		{
			// A null PenBrush or BaseBrush draws no outline or fill instead of failing.
			Pen pen = new Pen(PenBrush, 0.5);

			// draw bounding rectangle
			drawingContext.DrawRectangle(BaseBrush, pen, GetBackgroundRect());

			// draw handles
			foreach (SpatialAnchorType value in Enum.GetValues(typeof(SpatialAnchorType)))
			{
				// Enum value zero is skipped in both drawing and hit-testing, so it gets no handle
				// and can never be chosen by clicking.
				if (value != 0)
				{
					// Inflate grows each side by the given amount, so a handle is 6x6 normally and
					// 10x10 for the chosen anchor when enabled. While disabled, every handle is
					// drawn at the small size.
					Rect rect = GetHandleRect(value, (IsEnabled && value == Anchor) ? 5 : 3);
					// FirstHandleBrush is used only while enabled, and only for TopLeft, even if
					// another anchor is chosen.
					Brush brush = (IsEnabled && value == SpatialAnchorType.TopLeft) ? FirstHandleBrush : HandleBrush;
					drawingContext.DrawRectangle(brush, pen, rect);
				}
			}
		}

		/// <summary>
		/// Called when a mouse button is pressed.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			// find the rect that contains the point
			Point mousePos = e.GetPosition(this);
			foreach (SpatialAnchorType value in Enum.GetValues(typeof(SpatialAnchorType)))
			{
				if (value != 0)
				{
					// Hit-testing inflates each handle by 8 on every side, giving a 16x16 target
					// around a handle drawn at most 10x10. Where targets overlap, the first enum
					// value in declaration order wins.
					if (GetHandleRect(value, 8).Contains(mousePos))
					{
						Anchor = value;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Helper method to register brush property.
		/// </summary>
		/// <param name="name">Name of property to register.</param>
		/// <returns>DependencyProperty for the specified name property.</returns>
		private static DependencyProperty RegisterBrushProperty(string name)
		{
			// register property
			return DependencyProperty.RegisterAttached(name, typeof (Brush), typeof (AnchorControl),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets the background rect for denoting the position information.
		/// </summary>
		/// <returns>Rect with background rect.</returns>
		private Rect GetBackgroundRect()
		{
			// This uses Width and Height, not ActualWidth and ActualHeight, so the square is
			// centred only when explicit sizes are set. If they are unset (NaN), the rect has no
			// usable position.
			Rect bg = new Rect(Width/2, Height/2, 0, 0);
			// Inflating a zero-size rect by 16 gives a 32x32 square centred at that point. For
			// example, a 64x64 control gives a square from (16,16) to (48,48).
			bg.Inflate(16, 16);
			return bg;
		}

		/// <summary>
		/// Gets the handle rect for the specified corner.
		/// </summary>
		/// <param name="pos">Position of handle to place.</param>
		/// <param name="size">Size of handle.</param>
		/// <returns>Handle rect.</returns>
		private Rect GetHandleRect(SpatialAnchorType pos, double size)
		{
			Rect bg = GetBackgroundRect();
			Point pt = TransformDataSource.GetAnchorPointFromRect(pos, bg);
			Rect handle = new Rect(pt.X, pt.Y, 0, 0);
			handle.Inflate(size, size);
			return handle;
		}
	}
}
