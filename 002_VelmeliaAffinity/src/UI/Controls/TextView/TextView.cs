/*
 * Shows appended text in a TextViewContent layer beside a vertical scroll bar. It forwards Append,
 * Clear and MaxLineCount to that layer and passes each scroll value to it as the viewport top.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls.TextView
{
    public class TextView : ContentControl
    {
        private TextViewContent _layer;
        private ScrollBar _verticalScrollBar;

        public ScrollBar VerticalScrollBar
        {
            get { return _verticalScrollBar; }
        }

        public TextView()
        {
            // A transparent background, rather than a null one, lets the whole grid take mouse
            // hits.
            Grid grid = new Grid
            {
                Background = Brushes.Transparent
            };

            // Column 0 takes the remaining width for the text layer. Column 1 sizes to the scroll
            // bar, so it takes no width while the bar is collapsed.
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // The layer is given a reference to this view.
            _layer = new TextViewContent(this);
            grid.Children.Add(_layer);

            // The bar starts collapsed and is exposed through VerticalScrollBar.
            _verticalScrollBar = new AffinityScrollBar
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                Visibility = Visibility.Collapsed
            };
            _verticalScrollBar.ValueChanged += OnVerticalScrollBarValueChanged;
            Grid.SetColumn(_verticalScrollBar, 1);
            grid.Children.Add(_verticalScrollBar);

            // Stretching lets the grid fill the whole control rather than only its desired size.
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Stretch;

            Content = grid;
        }

        private void OnVerticalScrollBarValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            _layer.SetViewportTop(e.NewValue);
        }

        public int MaxLineCount
        {
            get { return _layer.MaxLineCount; }
            set { _layer.MaxLineCount = value; }
        }

        public void Append(string message)
        {
            _layer.Append(message);
        }

        public void Clear()
        {
            _layer.Clear();
        }
    }
}
