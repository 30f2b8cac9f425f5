using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    ///     Interaction logic for LogConsolePage.xaml
    /// </summary>
    public partial class LogConsolePage : Border, IDisposable // Forced to be a Border element.
    {
        #region Private Members

        private bool followTailPending;
        private int minimumLevel;
        private string messageQuery = string.Empty;

        private ScrollViewer scrollViewer;
        private ObservableCollection<LogConsoleRow> rows;

        #endregion Private Members

        /// <summary>
        ///     Create a new instance of the LogConsolePage class.
        /// </summary>
        public LogConsolePage()
        {
            InitializeComponent();

            // The XAML declares a thread column, but it is removed before the first layout, so the
            // grid starts without it.
            LogGridView.Columns.Remove(ThreadColumn);

            // DataSource is the page's DataContext, so setting it here also gives the XAML binding
            // on Rows its source before AttachRows reads it.
            DataSource = new LogConsolePageDataSource();
            DataSource.PropertyChanged += DataSource_PropertyChanged;

            AttachRows();
        }

        #region DataSource

        private LogConsolePageDataSource DataSource
        {
            get => (LogConsolePageDataSource)DataContext;
            set => DataContext = value;
        }

        /// <summary>
        ///     Dispose of all resources used by the LogConsolePage class.
        /// </summary>
        public void Dispose()
        {
            // A null DataSource means the page is already disposed, so a second Dispose does
            // nothing.
            if (DataSource != null)
            {
                // Rows are detached before the data source is disposed and cleared, because
                // DetachRows needs the old collection reference to unsubscribe.
                DetachRows();
                DataSource.PropertyChanged -= DataSource_PropertyChanged;
                DataSource.Dispose();
                DataSource = null;
            }
        }

        /// <summary>
        ///     Subscribe to the row collection's collection-changed event so the view can follow the tail.
        /// </summary>
        private void AttachRows()
        {
            rows = DataSource?.Rows;

            if (rows != null)
            {
                rows.CollectionChanged += Rows_CollectionChanged;
            }
        }

        /// <summary>
        ///     Unsubscribe from the row collection's collection-changed event.
        /// </summary>
        private void DetachRows()
        {
            if (rows != null)
            {
                rows.CollectionChanged -= Rows_CollectionChanged;
                rows = null;
            }
        }

        /// <summary>
        ///     Rebind to the new collection when the data source swaps it out.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataSource_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(LogConsolePageDataSource.Rows))
            {
                return;
            }

            // The tail position is read before rebinding, while the scroll viewer still reflects
            // the old collection; after the swap the extent no longer matches the offset.
            var followTail = IsAtTail();
            DetachRows();
            AttachRows();

            if (followTail)
            {
                ScheduleFollowTail();
            }
        }

        #endregion DataSource

        #region Filtering

        /// <summary>
        ///     Filter the row feed to the minimum severity picked in the level combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MinimumLevel_Changed(object sender, SelectionChangedEventArgs e)
        {
            // A selection change can fire from the XAML's SelectedIndex="0" while DataSource is
            // still unset during InitializeComponent, so it is ignored here.
            if (DataSource == null)
            {
                return;
            }

            var item = (ComboBoxItem)((ComboBox)sender).SelectedItem;
            // Each ComboBoxItem's Tag holds the level as a string, for example "20" for
            // information and "30" for error; an item without a numeric Tag would throw here.
            minimumLevel = int.Parse((string)item.Tag);

            RefreshFilter();
        }

        /// <summary>
        ///     Identifies the FilterText dependency property.
        /// </summary>
        public static readonly DependencyProperty FilterTextProperty = DependencyProperty.Register(
            nameof(FilterText),
            typeof(string),
            typeof(LogConsolePage),
            new FrameworkPropertyMetadata(string.Empty, FilterText_Changed));

        /// <summary>
        ///     Filter the row feed to the messages matching the given text.
        /// </summary>
        public string FilterText
        {
            get => (string)GetValue(FilterTextProperty);
            set => SetValue(FilterTextProperty, value);
        }

        /// <summary>
        ///     Called when the value of the FilterText property changes.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void FilterText_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var page = (LogConsolePage)d;

            if (page.DataSource != null)
            {
                // A null text is stored as empty so the query passed to SetFilter is never null.
                page.messageQuery = (string)e.NewValue ?? string.Empty;
                page.RefreshFilter();
            }
        }

        /// <summary>
        ///     Push the current level and message filters through to the data source.
        /// </summary>
        private void RefreshFilter()
        {
            DataSource.SetFilter(minimumLevel, messageQuery);
        }

        #endregion Filtering

        #region Toolbar

        /// <summary>
        ///     Clear the visible rows.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            DataSource.Clear();
        }

        /// <summary>
        ///     Export the shown rows to a user-chosen text file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            // The rows are captured before the dialog opens, so rows logged while the user picks a
            // file are not part of the export.
            var snapshot = DataSource.SnapshotExport();

            var dialog = new SaveFileDialog
            {
                FileName = "log.txt",
                DefaultExt = ".txt",
                Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*"
            };

            if (dialog.ShowDialog() != true)
            {
                return;
            }

            try
            {
                // Writing runs off the UI thread; the await returns here, so the message boxes
                // below show on the UI thread.
                await Task.Run(() => snapshot.WriteToFile(dialog.FileName));
            }
            catch (System.IO.IOException exception)
            {
                MessageBox.Show(exception.Message, ScriptingStrings.LogConsoleExportErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (UnauthorizedAccessException exception)
            {
                MessageBox.Show(exception.Message, ScriptingStrings.LogConsoleExportErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion Toolbar

        #region Follow tail

        /// <summary>
        ///     Keep the view pinned to the newest row while the user is at the tail, but leave it alone once they
        ///     scroll up to study history.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rows_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsAtTail())
            {
                ScheduleFollowTail();
            }
        }

        /// <summary>
        ///     Check whether the user is at the bottom of the row list.
        /// </summary>
        /// <returns><c>True</c>, if no rows or the bottom of the list is reached, <c>False</c> otherwise</returns>
        private bool IsAtTail()
        {
            // Before any ScrollChanged has supplied the viewer, the page counts as being at the
            // tail so the first rows are followed.
            if (scrollViewer == null)
            {
                return true;
            }

            // A one-unit tolerance counts a near-bottom offset as the tail. For example, extent
            // 500 and viewport 200 give a threshold of 299, so an offset of 299.4 still follows.
            return scrollViewer.VerticalOffset >= scrollViewer.ExtentHeight - scrollViewer.ViewportHeight - 1;
        }

        /// <summary>
        ///     Queue a scroll-to-newest after the layout pass that absorbs a burst of collection changes, so a flood
        ///     of rows costs one ScrollIntoView rather than one per row.
        /// </summary>
        private void ScheduleFollowTail()
        {
            // Only one scroll is queued at a time; further changes before it runs are covered by
            // that single pass.
            if (followTailPending)
            {
                return;
            }

            followTailPending = true;

            // Background priority runs after layout, so the new last item already has a container
            // to scroll to.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                try
                {
                    if (LogList.Items.Count > 0)
                    {
                        LogList.ScrollIntoView(LogList.Items[LogList.Items.Count - 1]);
                    }
                }
                finally
                {
                    // The flag is cleared even if scrolling throws, otherwise tail following would
                    // stop for good.
                    followTailPending = false;
                }
            }));
        }

        /// <summary>
        ///     Remember the list's ScrollViewer the first time one bubbles up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (scrollViewer == null)
            {
                // Only the first ScrollViewer that reports is kept; this event bubbles, and
                // OriginalSource is not always a ScrollViewer.
                scrollViewer = e.OriginalSource as ScrollViewer;
            }
        }

        #endregion Follow tail

        #region Context menu

        /// <summary>
        ///     Select the row under the cursor and label the copy items for the selection before the menu opens.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogList_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Right-clicking an unselected row collapses the selection to it.
            var container = ItemsControl.ContainerFromElement(LogList, e.OriginalSource as DependencyObject);
            // A right-click on a row that is already selected keeps a multi-row selection intact.
            if (container is ListViewItem item && !item.IsSelected)
            {
                LogList.SelectedItems.Clear();
                item.IsSelected = true;
            }

            var count = LogList.SelectedItems.Count;
            if (count == 0)
            {
                // Handling the event with nothing selected stops an empty menu from opening.
                e.Handled = true;
                return;
            }

            CopyRowMenuItem.Header = count > 1 ? ScriptingStrings.LogConsoleCopyRows : ScriptingStrings.LogConsoleCopyRow;
            CopyMessageMenuItem.Header = count > 1 ? ScriptingStrings.LogConsoleCopyMessages : ScriptingStrings.LogConsoleCopyMessage;
        }

        /// <summary>
        ///     Return the selected rows oldest first, so a copy reads in log order.
        /// </summary>
        /// <returns>The selected rows</returns>
        private List<LogConsoleRow> SelectedRows()
        {
            var rows = new List<LogConsoleRow>();

            foreach (var item in LogList.SelectedItems)
            {
                if (item is LogConsoleRow row)
                {
                    rows.Add(row);
                }
            }

            // SelectedItems is in click order, so sorting by Sequence restores log order.
            rows.Sort((a, b) => a.Sequence.CompareTo(b.Sequence));
            return rows;
        }

        /// <summary>
        ///     Copy the selected rows' full export text to the clipboard.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyRows_Click(object sender, RoutedEventArgs e)
        {
            CopySelection(row => row.ExportText);
        }

        /// <summary>
        ///     Copy the selected rows' full messages to the clipboard.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyMessages_Click(object sender, RoutedEventArgs e)
        {
            CopySelection(row => row.FullMessage);
        }

        /// <summary>
        ///     Join the selected text of each selected row, one per line, and put it on the clipboard. The
        ///     clipboard can be unavailable for a moment, so a failure is absorbed rather than raised.
        /// </summary>
        /// <param name="select"></param>
        private void CopySelection(Func<LogConsoleRow, string> select)
        {
            var text = new System.Text.StringBuilder();

            foreach (var row in SelectedRows())
            {
                // A separator goes only between entries, so the copied text has no trailing
                // newline.
                if (text.Length > 0)
                {
                    text.AppendLine();
                }

                text.Append(select(row));
            }

            // Rows whose selected text is empty add nothing; if every one is empty, the clipboard
            // is left untouched.
            if (text.Length == 0)
            {
                return;
            }

            try
            {
                // Clipboard.SetText throws COMException when another process holds the clipboard.
                Clipboard.SetText(text.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }
        }

        #endregion Context menu

        #region Row tooltips

        /// <summary>
        ///     Show the row's own tooltip where it has one, otherwise the full message where it is clipped; cancel
        ///     the tooltip for a row that already fits.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Message_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            var textBlock = (TextBlock)sender;

            if (textBlock.DataContext is LogConsoleRow row && row.MessageTooltip != null)
            {
                // A tooltip set on the row wins even when the text fits.
                textBlock.ToolTip = row.MessageTooltip;
            }
            else if (IsTextTrimmed(textBlock))
            {
                textBlock.ToolTip = textBlock.Text;
            }
            else
            {
                // Handling the event cancels the tooltip, so short messages show none.
                e.Handled = true;
            }
        }

        /// <summary>
        ///     Check whether a TextBlock's text runs wider than the block, measuring its width including trailing
        ///     whitespace, with a small margin.
        /// </summary>
        /// <param name="textBlock"></param>
        /// <returns><c>True</c>, if the text does not fit, <c>False</c> otherwise</returns>
        private static bool IsTextTrimmed(TextBlock textBlock)
        {
            var typeface = new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch);
            var text = new FormattedText(
                textBlock.Text,
                System.Globalization.CultureInfo.CurrentUICulture,
                textBlock.FlowDirection,
                typeface,
                textBlock.FontSize,
                textBlock.Foreground,
                VisualTreeHelper.GetDpi(textBlock).PixelsPerDip);

            // The half-unit margin keeps rounding in ActualWidth from reporting text that fits as
            // trimmed.
            return text.WidthIncludingTrailingWhitespace > textBlock.ActualWidth + 0.5;
        }

        #endregion Row tooltips
    }
}
