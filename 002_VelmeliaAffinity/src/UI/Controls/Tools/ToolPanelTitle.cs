using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Controls.Tools
{
    /// <summary>
    /// Border that draws its own Text in OnRender rather than hosting a TextBlock, so the text
    /// properties are declared here.
    /// </summary>
    public class ToolPanelTitle : Border
    {

        #region Text DependencyProperty

        /// <summary>
        /// Gets or sets the text string to display.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        #region Static Properties

        /// <summary>
        /// Register the Text dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            TextBlock.TextProperty.AddOwner(
                typeof(ToolPanelTitle),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsRender));

        #endregion // Static Properties

        #endregion // Text DependencyProperty



        #region FontFamily DependencyProperty

        /// <summary>
        /// Gets or sets the font family of the text.
        /// </summary>
        public FontFamily FontFamily
        {
            get { return (FontFamily)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        #region Static Properties

        /// <summary>
        /// Register the FontFamily dependency property.
        /// </summary>
        public static readonly DependencyProperty FontFamilyProperty =
            TextElement.FontFamilyProperty.AddOwner(
                typeof(ToolPanelTitle));

        #endregion // Static Properties

        #endregion // FontFamily DependencyProperty



        #region FontStyle DependencyProperty

        /// <summary>
        /// Gets or sets the font style of the text.
        /// </summary>
        public FontStyle FontStyle
        {
            get { return (FontStyle)GetValue(FontStyleProperty); }
            set { SetValue(FontStyleProperty, value); }
        }

        #region Static Properties

        /// <summary>
        /// Register the FontStyle dependency property.
        /// </summary>
        public static readonly DependencyProperty FontStyleProperty =
            TextElement.FontStyleProperty.AddOwner(
                typeof(ToolPanelTitle));

        #endregion // Static Properties

        #endregion // FontStyle DependencyProperty



        #region FontWeight DependencyProperty

        /// <summary>
        /// Gets or sets the font weight of the text.
        /// </summary>
        public FontWeight FontWeight
        {
            get { return (FontWeight)GetValue(FontWeightProperty); }
            set { SetValue(FontWeightProperty, value); }
        }

        #region Static Properties

        /// <summary>
        /// Register the FontWeight dependency property.
        /// </summary>
        public static readonly DependencyProperty FontWeightProperty =
            TextElement.FontWeightProperty.AddOwner(
                typeof(ToolPanelTitle));

        #endregion // Static Properties

        #endregion // FontWeight DependencyProperty



        #region FontSize DependencyProperty

        /// <summary>
        /// Gets or sets the font size of the text.
        /// </summary>
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        #region Static Properties

        /// <summary>
        /// Register the FontSize dependency property.
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty =
            TextElement.FontSizeProperty.AddOwner(
                typeof(ToolPanelTitle));

        #endregion // Static Properties

        #endregion // FontSize DependencyProperty



        #region FontStretch DependencyProperty

        /// <summary>
        /// Gets or sets the font stretch of the text.
        /// </summary>
        public FontStretch FontStretch
        {
            get { return (FontStretch)GetValue(FontStretchProperty); }
            set { SetValue(FontStretchProperty, value); }
        }

        #region Static Properties

        /// <summary>
        /// Register the FontStretch dependency property.
        /// </summary>
        public static readonly DependencyProperty FontStretchProperty =
            TextElement.FontStretchProperty.AddOwner(
                typeof(ToolPanelTitle));

        #endregion // Static Properties

        #endregion // FontStretch DependencyProperty



        #region Foreground DependencyProperty

        /// <summary>
        /// Gets or sets a brush that describes the text color.
        /// </summary>
        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        #region Static Properties

        /// <summary>
        /// Register the Foreground dependency property.
        /// </summary>
        public static readonly DependencyProperty ForegroundProperty =
            Control.ForegroundProperty.AddOwner(
                typeof(ToolPanelTitle));

        #endregion // Static Properties

        #endregion // Foreground DependencyProperty

        /// <summary>
        /// Size comes only from the Border and its child; the drawn text adds nothing, so a width
        /// or height must be given from outside.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            return base.MeasureOverride(constraint);
        }

        /// <summary>
        /// A new FormattedText is built on every render, so changes to text, font or DPI take
        /// effect on the next draw.
        /// </summary>
        private FormattedText GetFormattedText()
        {
            Typeface typeface = new Typeface(FontFamily, FontStyle, FontWeight, FontStretch);
            // Pixels per DIP of the current monitor keeps glyphs sharp under display scaling.
            double pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;

            return new FormattedText(
                Text ?? string.Empty,
                System.Globalization.CultureInfo.CurrentUICulture,
                FlowDirection.LeftToRight,
                typeface,
                FontSize,
                Foreground,
                pixelsPerDip);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The Border background and border are drawn first so the text lands on top.
            base.OnRender(drawingContext);

            FormattedText formattedText = GetFormattedText();

            // The 2 is a fixed downward offset for the text. Height is not used to place it, so
            // the text is not centred vertically.
            Rect contentRect = new Rect(0, 2, ActualWidth, ActualHeight);

            // Text as wide as the panel or wider is not drawn at all, rather than clipped or
            // trimmed.
            if (formattedText.Width < contentRect.Width)
            {
                // Horizontal centring: in a panel 100 wide with text 60 wide, drawing starts at x
                // = 50 - 30 = 20.
                drawingContext.DrawText(
                    formattedText,
                    new Point(contentRect.Center().X - (formattedText.Width / 2), contentRect.Top));
            }
        }
    }
}
