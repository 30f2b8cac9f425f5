/*
 * Draws a grey prompt over an empty box: each text change invalidates the visual, so OnRender runs
 * again and either draws the prompt or skips it, and a new OverlayText redraws through
 * AffectsRender.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Text box for search text: while empty it shows OverlayText in grey, and Escape clears it.
	/// </summary>
	public class SearchTextBox : TextBox
	{
		public static readonly DependencyProperty OverlayTextProperty =
			DependencyProperty.Register("OverlayText", typeof(string), typeof(SearchTextBox),
				new FrameworkPropertyMetadata(Velmelia.Affinity.Resources.StringTable.SearchTextBox_OverlayText, FrameworkPropertyMetadataOptions.AffectsRender));

		public string OverlayText
		{
			get => (string)GetValue(OverlayTextProperty);
			set => SetValue(OverlayTextProperty, value);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// With no text, Escape stays unhandled and goes to the base handling, so it can still
			// reach the parent.
			if (e.Key == Key.Escape && !string.IsNullOrEmpty(Text))
			{
				Clear();
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);
			// Typing does not re-run this control's OnRender by itself, so without this the prompt
			// would not disappear or return.
			InvalidateVisual();
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);

			// Nothing is drawn once there is text, or when the prompt is null or empty.
			if (!string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(OverlayText))
				return;

			FormattedText overlay = new FormattedText(
				OverlayText,
				System.Globalization.CultureInfo.CurrentUICulture,
				FlowDirection,
				new Typeface(FontFamily, FontStyle, FontWeight, FontStretch),
				FontSize,
				Brushes.Gray,
				VisualTreeHelper.GetDpi(this).PixelsPerDip);
			// Kept inside the box: the padding, plus the caret's two units of margin.
			drawingContext.PushClip(new RectangleGeometry(new Rect(0, 0, ActualWidth, ActualHeight)));
			// Centred vertically: with ActualHeight 24 and a text height of 16, the text starts at
			// 4.
			drawingContext.DrawText(overlay, new Point(Padding.Left + BorderThickness.Left + 2, (ActualHeight - overlay.Height) / 2));
			drawingContext.Pop();
		}
	}
}
