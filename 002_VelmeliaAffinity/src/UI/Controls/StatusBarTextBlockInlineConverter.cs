using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Data;
using System.Globalization;
using Velmelia.Affinity.Resources.Schemes;

namespace Velmelia.Affinity.UI.Controls
{
    public class StatusBarTextBlockInlineConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<Inline> inlineCollection = new List<Inline>();

            // A null value gives an empty list, and so does an empty string, since the loop never
            // runs.
            if (value != null)
            {
                // go through the text and search for separator characters
                // text between separators gets highlighted, with the separators removed
                string text = value.ToString();
                Run currentRun = null;
                bool highlightText = false;
                foreach (char c in text)
                {
                    // if it's the separator or it's the very first char, start a new run
                    if (c == separator[0] || currentRun == null)
                    {
                        // start with default values; a highlighted run is set up below
                        currentRun = new Run();
                        // FindResource throws if the scheme lacks this key, unlike
                        // TryFindResource.
                        currentRun.Foreground = Application.Current.FindResource(SchemeManager.Brush_StatusBarForeground) as SolidColorBrush;
                        inlineCollection.Add(currentRun);
                    }

                    // skip adding the separator, but keep track of its occurrence
                    if (c != separator[0])
                    {
                        // add the character on
                        currentRun.Text += c;
                    }
                    else
                    {
                        // if we got a separator, switch highlight status
                        highlightText = !highlightText;

                        // set up run to be all spiffed up
                        if (highlightText)
                        {
                            // Runs are styled when they open, so text added after this point takes
                            // the highlight.
                            currentRun.FontWeight = Weight;
                            currentRun.FontStyle = Style;
                            currentRun.Foreground = Application.Current.FindResource(SchemeManager.Brush_StatusBarFormattedForeground) as SolidColorBrush;
                        }
                    }
                }
            }

            return inlineCollection;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new InvalidOperationException();
        }

        private FontWeight weight = FontWeights.Normal;
        public FontWeight Weight { get { return weight; } set { weight = value; } }

        private FontStyle style = FontStyles.Normal;
        public FontStyle Style { get { return style; } set { style = value; } }

        private string separator = "%";
        public string Separator { get { return separator; } set { separator = value; } }
    }
}
