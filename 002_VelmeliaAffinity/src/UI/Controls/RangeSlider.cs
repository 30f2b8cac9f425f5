using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Slider whose template places its thumb through RangeTrack and draws its ticks through
	/// RangeTickBar: the thumb spans KnobBounds and the ticks are spread over the track. A double
	/// click puts the value back to DoubleClickValue.
	/// </summary>
	public class RangeSlider : Slider
	{
		public static readonly DependencyProperty DoubleClickValueProperty =
			DependencyProperty.Register(
				"DoubleClickValue",
				typeof(double),
				typeof(RangeSlider),
				new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty ThumbSizeProperty =
			DependencyProperty.Register(
				"ThumbSize",
				typeof(Size),
				typeof(RangeSlider),
				new FrameworkPropertyMetadata(new Size(8, 16), FrameworkPropertyMetadataOptions.AffectsArrange));

		public static readonly DependencyProperty ShowAutoTickMarksProperty =
			DependencyProperty.Register(
				"ShowAutoTickMarks",
				typeof(bool),
				typeof(RangeSlider),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

		public static readonly DependencyProperty NumberOfTickMarksProperty =
			DependencyProperty.Register(
				"NumberOfTickMarks",
				typeof(int),
				typeof(RangeSlider),
				new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsRender));

		public double DoubleClickValue
		{
			get => (double)GetValue(DoubleClickValueProperty);
			set => SetValue(DoubleClickValueProperty, value);
		}

		/// <summary>
		/// The size of the thumb: its width is the thumb's span on the track.
		/// </summary>
		public Size ThumbSize
		{
			get => (Size)GetValue(ThumbSizeProperty);
			set => SetValue(ThumbSizeProperty, value);
		}

		public bool ShowAutoTickMarks
		{
			get => (bool)GetValue(ShowAutoTickMarksProperty);
			set => SetValue(ShowAutoTickMarksProperty, value);
		}

		public int NumberOfTickMarks
		{
			get => (int)GetValue(NumberOfTickMarksProperty);
			set => SetValue(NumberOfTickMarksProperty, value);
		}

		/// <summary>
		/// Where the value falls along a track of the given width: Minimum at 0, Maximum at the
		/// width. An empty range gives 0.
		/// </summary>
		public double ValueToLogical(double value, double width)
		{
			double range = Maximum - Minimum;
			if (range <= 0)
				return 0;

			double fraction = (Math.Max(Minimum, Math.Min(Maximum, value)) - Minimum) / range;
			return fraction * width;
		}

		/// <summary>
		/// The span of the thumb in a track of the given size: ThumbSize wide and the track's full
		/// height, its left edge where the value falls on the track less the thumb's width, so the
		/// thumb stays inside the track at both ends.
		/// </summary>
		public Rect KnobBounds(Size arrangeSize)
		{
			double thumbWidth = Math.Min(ThumbSize.Width, arrangeSize.Width);
			double left = ValueToLogical(Value, arrangeSize.Width - thumbWidth);
			return new Rect(left, 0, thumbWidth, arrangeSize.Height);
		}

		protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (e.ChangedButton == MouseButton.Left)
			{
				Value = DoubleClickValue;
				e.Handled = true;
			}
		}
	}
}
