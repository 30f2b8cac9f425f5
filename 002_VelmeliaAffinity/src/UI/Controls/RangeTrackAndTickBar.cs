/*
 * Places the RangeSlider's thumb and draws its ticks. RangeTrack asks the enclosing RangeSlider
 * for the knob rectangle and arranges its Thumb there. RangeTickBar draws 3-unit tick lines at its
 * top or bottom edge, both evenly spaced auto ticks and ticks at explicit values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Controls
{
	public class RangeTrack : Track
	{
		protected override Size ArrangeOverride(Size arrangeSize)
		{
			RangeSlider rangeSlider = this.FindVisualAncestorOfType<RangeSlider>();

			Point location = new Point();
			Size size = arrangeSize;

			// Example: width 100, thumb 8, range 0 to 10, value 5 gives a left edge of 0.5 × 92 =
			// 46.
			var knobBounds = rangeSlider.KnobBounds(arrangeSize);

			location.X = knobBounds.Left;
			size.Width = knobBounds.Width;

			Thumb.Arrange(new Rect(location, size));

			return arrangeSize;
		}
	}


	public class RangeTickBar : TickBar
	{

		#region Fields

		private RangeSlider _slider;

		#endregion


		#region Methods

		protected override Size ArrangeOverride(Size finalSize)
		{
			// Tick positions depend on ActualWidth, so every arrange forces a re-render.
			InvalidateVisual();
			return base.ArrangeOverride(finalSize);
		}

		protected override void OnRender(DrawingContext dc)
		{
			var thumbWidth = ParentSlider.ThumbSize.Width;

			Rect tickBarRect = new Rect(0, 0, ActualWidth, ActualHeight);
			Rect bounds = tickBarRect;
			// Auto ticks are inset by half a thumb on each side: width 100 and thumb 8 leave
			// bounds from 4 to 96.
			bounds.Inflate(-(thumbWidth / 2), 0);
			
			double start = Placement == TickBarPlacement.Top ? bounds.Top : bounds.Bottom - 3; 
			double end = Placement == TickBarPlacement.Top ? bounds.Top + 3 : bounds.Bottom;

			var pen = new Pen(Fill, 1.0);

			if (ParentSlider.ShowAutoTickMarks)
			{
				int tickCount = ParentSlider.NumberOfTickMarks;

				if (tickCount == 1)
				{
					var position = bounds.Left + bounds.Width / 2;
					dc.DrawLine(pen, new Point(position, start), new Point(position, end));
				}
				else
				{
					// Five ticks over those bounds step by 23, at 4, 27, 50, 73 and 96; with zero
					// ticks the loop never runs.
					double increment = bounds.Width / (tickCount - 1);
					double position = bounds.Left;

					for (int i = 0; i < tickCount; i++)
					{
						// Rounds to the nearest half unit, so 27.3 becomes 27.5.
						var halfNearestPixel = Math.Round(position * 2) / 2;
						dc.DrawLine(pen, new Point(halfNearestPixel, start), new Point(halfNearestPixel, end));
						position += increment;
					}
				}
			}

			if (Ticks != null)
			{
				foreach (var tick in Ticks)
				{
					// Explicit ticks are mapped over the full ActualWidth, not over the inset
					// bounds.
					var halfNearestPixel = Math.Round(ParentSlider.ValueToLogical(tick, ActualWidth) * 2) / 2;
					dc.DrawLine(pen, new Point(halfNearestPixel, start), new Point(halfNearestPixel, end));
				}
			}
		}

		#endregion


		#region Properties

		public RangeSlider ParentSlider
		{
			get
			{
				// The ancestor lookup runs until it returns a slider; after that the cached one is
				// reused.
				if (_slider == null)
				{
					_slider = this.FindVisualAncestorOfType<RangeSlider>();
				}
				return _slider;
			}
		}

		#endregion
	}
}
