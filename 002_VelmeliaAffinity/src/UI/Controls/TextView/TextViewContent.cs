/*
 * Shows a read-only, append-only block of text in WPF. Text and clear requests from any thread are
 * buffered under a lock, then applied in one batch on the dispatcher, where the text is split on
 * CR, LF and CRLF into a list of lines. TextViewContent owns the lines, the selection, the caret
 * blink, mouse and keyboard handling, and the scroll bar taken from its TextView owner.
 * VirtualTextViewLayer draws only the lines inside the viewport, one visual per line, and maps
 * pointer positions back to text positions. Selection changes made inside this code go through
 * SetSelection, which clamps the position and starts a redraw. The viewport top changes only
 * through SetViewportTop, a clear, or following the tail after new text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Policy;
using System.Text;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Velmelia.Affinity.UI.Controls.TextView
{
    public class TextViewContent : ContentControl
    {
        /// <summary>
        /// Always holds at least one entry, and the last entry is the line that new text continues.
        /// Clear re-adds an empty line, and trimming keeps MaxLineCount lines, which is at least
        /// one.
        /// </summary>
        private readonly List<string> _lines = new List<string> { string.Empty };
        private readonly VirtualTextViewLayer _layer;
        /// <summary>
        /// Text queued since the last batch. It is shared with producer threads, so it is read and
        /// written only under _pendingOperationsLock, together with _clearPending and
        /// _updatePending.
        /// </summary>
        private readonly StringBuilder _pendingText = new StringBuilder();
        private readonly object _pendingOperationsLock = new object();
        private readonly DispatcherTimer _caretTimer;
        private TextView _owner;
        private bool _clearPending;
        /// <summary>
        /// Kept between batches, so a CR at the end of one Append and an LF at the start of the
        /// next still count as a single line break.
        /// </summary>
        private bool _ignoreNextLineFeed;
        /// <summary>
        /// True while an ApplyPendingOperations call is queued, so any number of Append or Clear
        /// calls in between schedule only one dispatcher callback.
        /// </summary>
        private bool _updatePending;
        private bool _caretVisible;
        private bool _isSelecting;
        private double _viewportLeft;
        private double _viewportTop;
        /// <summary>
        /// Zero or less means no limit. Old lines are only trimmed while the view follows the tail.
        /// </summary>
        public int MaxLineCount { get; set; }
        public TextSelection Selection { get; } = new TextSelection();
        public string SelectedText => GetSelectedText();
        public TextPosition CaretPosition => Selection.Active;
        public event EventHandler SelectionChanged;

        /// <summary>
        /// The caret is drawn only with keyboard focus, an empty selection and the "on" phase of
        /// the blink timer.
        /// </summary>
        internal bool IsCaretVisible => IsKeyboardFocusWithin && Selection.IsEmpty && _caretVisible;
        public double ViewportLeft => _viewportLeft;
        public double ViewportTop => _viewportTop;
        public double ViewportRight => ViewportLeft + ViewportWidth;
        public double ViewportBottom => ViewportTop + ViewportHeight;
        /// <summary>
        /// Uses 120 when the actual height is NaN, and rounds the height up to whole units.
        /// </summary>
        public double ViewportHeight => this.ActualHeight is var h && !double.IsNaN(h) ? Math.Ceiling(h) : 120;
        public double ViewportWidth => this.ActualWidth is var w && !double.IsNaN(w) ? w : 240;
        public ScrollBar VerticalScrollBar => _owner.VerticalScrollBar;


        /// <summary>
        /// _layer is assigned only after the base constructor has run. OnPropertyChanged and
        /// UpdateScrollBar check it for null because property changes can arrive before that.
        /// </summary>
        public TextViewContent(TextView owner)
        {
            _owner = owner;
            _layer = new VirtualTextViewLayer(this)
            {
                ClipToBounds = true
            };

            Focusable = true;
            Cursor = Cursors.IBeam;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Stretch;
            Content = _layer;
            SizeChanged += OnSizeChanged;
            Loaded += OnLoaded;

            // Each tick toggles the caret phase, so the caret blinks on and off every 500 ms. The
            // Background priority keeps the ticks behind input and layout work.
            _caretTimer = new DispatcherTimer(DispatcherPriority.Background)
            {
                Interval = TimeSpan.FromMilliseconds(500)
            };
            _caretTimer.Tick += OnCaretTimerTick;
        }

        /// <summary>
        /// Can be called from any thread. Null and empty strings are dropped before anything is
        /// queued.
        /// </summary>
        public void Append(string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            QueueOperation(message);
        }

        /// <summary>
        /// A null message is the clear marker in QueueOperation. It drops text queued before it but
        /// keeps text appended after it in the same batch.
        /// </summary>
        public void Clear()
        {
            QueueOperation(null);
        }

        /// <summary>
        /// Off the UI thread, the call is re-posted to the dispatcher and returns before the
        /// selection has changed.
        /// </summary>
        public void Select(TextPosition anchor, TextPosition active)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((Action<TextPosition, TextPosition>)Select, anchor, active);
                return;
            }

            SetSelection(anchor, active);
            EnsureCaretVisible();
        }

        public void SelectAll()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((Action)SelectAll);
                return;
            }

            Select(new TextPosition(0, 0), GetEndPosition());
        }

        /// <summary>
        /// Coalesces work for the dispatcher. For example, Append("a"), Clear(), Append("b") before
        /// the dispatcher runs leaves _clearPending true and _pendingText "b". Only the first of
        /// those calls posts ApplyPendingOperations.
        /// </summary>
        private void QueueOperation(string message)
        {
            lock (_pendingOperationsLock)
            {
                if (message == null)
                {
                    _pendingText.Clear();
                    _clearPending = true;
                }
                else
                {
                    _pendingText.Append(message);
                }

                if (_updatePending)
                {
                    return;
                }

                _updatePending = true;
            }

            // Posted outside the lock so producer threads never hold the lock while calling into
            // the dispatcher.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, (Action)ApplyPendingOperations);
        }

        /// <summary>
        /// Takes the batch and resets the flags under the lock, so any Append arriving while this
        /// runs schedules a new callback instead of being lost.
        /// </summary>
        private void ApplyPendingOperations()
        {
            string pendingText;
            bool clearPending;
            lock (_pendingOperationsLock)
            {
                pendingText = _pendingText.ToString();
                _pendingText.Clear();
                clearPending = _clearPending;
                _clearPending = false;
                _updatePending = false;
            }

            var endPosition = GetEndPosition();
            // A caret sitting at the very end with nothing selected stays at the end after the new
            // text is added.
            var selectionTracksEnd = Selection.IsEmpty && Selection.Active.CompareTo(endPosition) == 0;
            // The view follows the tail when the scroll bar is at its maximum, within half a unit
            // for rounding.
            var followTail = VerticalScrollBar.Value >= VerticalScrollBar.Maximum - 0.5;

            if (clearPending)
            {
                _lines.Clear();
                _lines.Add(string.Empty);
                _viewportLeft = 0;
                _viewportTop = 0;
                _ignoreNextLineFeed = false;
                // After a clear the view always snaps to the bottom of the new text.
                followTail = true;
            }

            // Text continues the last line. CR ends a line and arms _ignoreNextLineFeed so a
            // following LF is skipped, while a lone LF ends a line on its own. For example,
            // "a\r\nb" gives "a","b", and "a\n\nb" gives "a","","b".
            var current = new StringBuilder(_lines[_lines.Count - 1]);
            for (var i = 0; i < pendingText.Length; i++)
            {
                var c = pendingText[i];
                if (c == '\r')
                {
                    _lines[_lines.Count - 1] = current.ToString();
                    _lines.Add(string.Empty);
                    current.Clear();
                    _ignoreNextLineFeed = true;
                }
                else if (c == '\n')
                {
                    if (_ignoreNextLineFeed)
                    {
                        _ignoreNextLineFeed = false;
                    }
                    else
                    {
                        _lines[_lines.Count - 1] = current.ToString();
                        _lines.Add(string.Empty);
                        current.Clear();
                    }
                }
                else
                {
                    // Any other character disarms the flag, so in "\rx\n" both the CR and the LF
                    // start new lines.
                    _ignoreNextLineFeed = false;
                    current.Append(c);
                }
            }

            _lines[_lines.Count - 1] = current.ToString();

            // Lines are trimmed only while following the tail, so a reader scrolled up in the text
            // is not shifted under them. For example, with MaxLineCount 1000 and 1003 lines, the
            // first 3 are removed and the selection moves up 3 lines.
            if (MaxLineCount > 0 && followTail && _lines.Count > MaxLineCount)
            {
                var removeCount = _lines.Count - MaxLineCount;
                _lines.RemoveRange(0, removeCount);
                SetSelection(ShiftLineUp(Selection.Anchor, removeCount), ShiftLineUp(Selection.Active, removeCount));
            }

            // Runs after trimming so the end position is taken from the final line list.
            if (clearPending || selectionTracksEnd)
            {
                var newEnd = GetEndPosition();
                SetSelection(newEnd, newEnd);
            }

            // The scroll range must be recomputed first, or setting Value to Maximum below would
            // use the old range.
            UpdateScrollBar();
            if (followTail)
            {
                VerticalScrollBar.Value = VerticalScrollBar.Maximum;
                _viewportTop = VerticalScrollBar.Value;
            }

            RefreshVisibleLines();
        }
        /// <summary>
        /// Scrolls three lines per event, in the direction of the wheel only; the size of Delta is
        /// ignored. A positive Delta, the wheel turned away from the user, scrolls up. When nothing
        /// can scroll, the event goes to the base class.
        /// </summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            if (VerticalScrollBar.Maximum > 0)
            {
                VerticalScrollBar.Value -= Math.Sign(e.Delta) * VerticalScrollBar.SmallChange * 3;
                e.Handled = true;
                return;
            }

            base.OnMouseWheel(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            Keyboard.Focus(this);
            // For a double-click, GetTextPosition returns the stop left of the text element under
            // the pointer, which SelectWordAt needs, instead of the nearest stop.
            var position = _layer.GetTextPosition(e.GetPosition(_layer), e.ClickCount == 2);

            if (e.ClickCount == 2)
            {
                SelectWordAt(position);
                e.Handled = true;
                return;
            }

            // Shift-click keeps the current anchor and extends the selection. A plain click
            // collapses the selection to the clicked point.
            var anchor = (Keyboard.Modifiers & ModifierKeys.Shift) != 0 ? Selection.Anchor : position;
            SetSelection(anchor, position);
            _isSelecting = true;
            // Capturing the mouse keeps move and up events coming while the pointer is outside the
            // control during a drag.
            CaptureMouse();
            e.Handled = true;
            base.OnMouseLeftButtonDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_isSelecting && e.LeftButton == MouseButtonState.Pressed)
            {
                var point = e.GetPosition(_layer);
                // Dragging above or below the layer scrolls one line per move event.
                // GetTextPosition clamps the line index, so the selection end stays inside the
                // text.
                if (point.Y < 0)
                {
                    VerticalScrollBar.Value -= VerticalScrollBar.SmallChange;
                }
                else if (point.Y > _layer.ActualHeight)
                {
                    VerticalScrollBar.Value += VerticalScrollBar.SmallChange;
                }

                SetSelection(Selection.Anchor, _layer.GetTextPosition(point));
                e.Handled = true;
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (_isSelecting)
            {
                _isSelecting = false;
                ReleaseMouseCapture();
                e.Handled = true;
            }

            base.OnMouseLeftButtonUp(e);
        }

        /// <summary>
        /// Handled in the preview phase, so these keys are processed here before bubbling handlers.
        /// Keys not matched below go to the base class unhandled.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            var shift = (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
            var control = (Keyboard.Modifiers & ModifierKeys.Control) != 0;

            if (control && e.Key == Key.A)
            {
                SetSelection(new TextPosition(0, 0), GetEndPosition());
                e.Handled = true;
                return;
            }
            // Ctrl+C with an empty selection falls through, does not match any navigation key, and
            // goes to the base class.
            if (control && e.Key == Key.C && !Selection.IsEmpty)
            {
                Clipboard.SetText(SelectedText);
                e.Handled = true;
                return;
            }

            TextPosition target;
            switch (e.Key)
            {
                case Key.Left:
                    // Without Shift, Left and Right on a selection collapse it to its start or end
                    // instead of moving the caret.
                    target = !shift && !Selection.IsEmpty ? Selection.Start : MoveHorizontal(Selection.Active, -1);
                    break;
                case Key.Right:
                    target = !shift && !Selection.IsEmpty ? Selection.End : MoveHorizontal(Selection.Active, 1);
                    break;
                case Key.Up:
                    target = MoveVertical(Selection.Active, -1);
                    break;
                case Key.Down:
                    target = MoveVertical(Selection.Active, 1);
                    break;
                case Key.Home:
                    target = control ? new TextPosition(0, 0) : new TextPosition(Selection.Active.Line, 0);
                    break;
                case Key.End:
                    target = control ? GetEndPosition() : new TextPosition(Selection.Active.Line, _lines[Selection.Active.Line].Length);
                    break;
                case Key.PageUp:
                    // Moves by the number of whole lines that fit in the layer, at least one. For
                    // example, a height of 200 and a LineHeight of 16 move 12 lines.
                    target = MoveVertical(Selection.Active, -Math.Max(1, (int)(_layer.ActualHeight / _layer.LineHeight)));
                    break;
                case Key.PageDown:
                    target = MoveVertical(Selection.Active, Math.Max(1, (int)(_layer.ActualHeight / _layer.LineHeight)));
                    break;
                default:
                    base.OnPreviewKeyDown(e);
                    return;
            }

            // With Shift the anchor stays and only the active end moves. Without Shift both ends
            // move to the target.
            SetSelection(shift ? Selection.Anchor : target, target);
            EnsureCaretVisible();
            e.Handled = true;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            ResetCaretBlink();
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            _caretTimer.Stop();
            _caretVisible = false;
            RefreshVisibleLines();
        }

        private void OnCaretTimerTick(object sender, EventArgs e)
        {
            _caretVisible = !_caretVisible;
            RefreshVisibleLines();
        }

        /// <summary>
        /// Shows the caret at once and restarts the blink cycle. The timer runs only with focus and
        /// an empty selection, so the caret does not blink over a selection.
        /// </summary>
        private void ResetCaretBlink()
        {
            _caretVisible = true;
            _caretTimer.Stop();
            if (IsKeyboardFocusWithin && Selection.IsEmpty)
            {
                _caretTimer.Start();
            }

            RefreshVisibleLines();
        }

        /// <summary>
        /// Both ends are clamped first, so callers may pass positions past the text.
        /// SelectionChanged is raised only when Set returns true, but the caret blink resets either
        /// way.
        /// </summary>
        private void SetSelection(TextPosition anchor, TextPosition active)
        {
            anchor = ClampPosition(anchor);
            active = ClampPosition(active);
            if (!Selection.Set(anchor, active))
            {
                ResetCaretBlink();
                return;
            }

            ResetCaretBlink();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Clamps the line to existing lines and the column to the line length, then moves the
        /// column down to the nearest caret stop. BinarySearch returns the complement of the next
        /// larger index, so ~exactStop - 1 is the stop before it. For example, stops [0,1,3,4] and
        /// character 2 give ~2, then index 1, then column 1. This needs the stops to be sorted with
        /// a first stop no greater than the clamped column.
        /// </summary>
        private TextPosition ClampPosition(TextPosition position)
        {
            var lineIndex = Math.Max(0, Math.Min(_lines.Count - 1, position.Line));
            var text = _lines[lineIndex];
            var character = Math.Max(0, Math.Min(text.Length, position.Character));
            var stops = TextElementUtilities.GetCaretStops(text);
            var exactStop = Array.BinarySearch(stops, character);
            if (exactStop < 0)
            {
                character = stops[~exactStop - 1];
            }

            return new TextPosition(lineIndex, character);
        }

        /// <summary>
        /// An empty line or a click at or past the line end collapses the selection to that point.
        /// Otherwise the index of the text element under the position is found and capped at
        /// stops.Length - 2, so stops[end] always exists.
        /// </summary>
        private void SelectWordAt(TextPosition position)
        {
            var text = _lines[position.Line];
            if (text.Length == 0 || position.Character >= text.Length)
            {
                SetSelection(position, position);
                return;
            }

            var stops = TextElementUtilities.GetCaretStops(text);
            var stopIndex = Array.BinarySearch(stops, position.Character);
            if (stopIndex < 0)
            {
                stopIndex = ~stopIndex - 1;
            }

            stopIndex = Math.Min(stopIndex, stops.Length - 2);
            var start = stopIndex;
            var end = stopIndex + 1;
            // A word element grows left and right over neighbouring word elements. Any other
            // element, such as a space, is selected alone. For example, in "foo bar" with one stop
            // per character, a double-click at column 5 grows from 'a' to columns 4..7 and selects
            // "bar".
            if (IsWordTextElement(text, stops[stopIndex]))
            {
                while (start > 0 && IsWordTextElement(text, stops[start - 1]))
                {
                    start--;
                }

                while (end < stops.Length - 1 && IsWordTextElement(text, stops[end]))
                {
                    end++;
                }
            }

            SetSelection(new TextPosition(position.Line, stops[start]), new TextPosition(position.Line, stops[end]));
        }

        /// <summary>
        /// The category of the first character of a text element decides whether it is part of a
        /// word. Letters, digits, other numeric characters and connector punctuation such as '_'
        /// count.
        /// </summary>
        private static bool IsWordTextElement(string text, int character)
        {
            var category = CharUnicodeInfo.GetUnicodeCategory(text, character);
            return category == UnicodeCategory.UppercaseLetter
                || category == UnicodeCategory.LowercaseLetter
                || category == UnicodeCategory.TitlecaseLetter
                || category == UnicodeCategory.ModifierLetter
                || category == UnicodeCategory.OtherLetter
                || category == UnicodeCategory.DecimalDigitNumber
                || category == UnicodeCategory.LetterNumber
                || category == UnicodeCategory.OtherNumber
                || category == UnicodeCategory.ConnectorPunctuation;
        }

        private TextPosition GetEndPosition()
        {
            var lineIndex = _lines.Count - 1;
            return new TextPosition(lineIndex, _lines[lineIndex].Length);
        }

        /// <summary>
        /// Within a line, moves by one caret stop. At the line start it moves to the end of the
        /// previous line, and at the line end to the start of the next. At either end of the text
        /// the position comes back unchanged.
        /// </summary>
        private TextPosition MoveHorizontal(TextPosition position, int direction)
        {
            if (direction < 0)
            {
                if (position.Character > 0)
                {
                    return new TextPosition(position.Line, TextElementUtilities.GetPreviousCaretStop(_lines[position.Line], position.Character));
                }

                if (position.Line > 0)
                {
                    return new TextPosition(position.Line - 1, _lines[position.Line - 1].Length);
                }
            }
            else
            {
                if (position.Character < _lines[position.Line].Length)
                {
                    return new TextPosition(position.Line, TextElementUtilities.GetNextCaretStop(_lines[position.Line], position.Character));
                }

                if (position.Line < _lines.Count - 1)
                {
                    return new TextPosition(position.Line + 1, 0);
                }
            }

            return position;
        }

        private static TextPosition ShiftLineUp(TextPosition position, int lineCount)
        {
            if (position.Line < lineCount)
            {
                return new TextPosition(0, 0);
            }

            return new TextPosition(position.Line - lineCount, position.Character);
        }

        /// <summary>
        /// The column is only limited by the target line's length; SetSelection later snaps it to a
        /// caret stop. The column is not remembered, so moving through a shorter line loses the
        /// original column.
        /// </summary>
        private TextPosition MoveVertical(TextPosition position, int lineDelta)
        {
            var lineIndex = Math.Max(0, Math.Min(_lines.Count - 1, position.Line + lineDelta));
            return new TextPosition(lineIndex, Math.Min(position.Character, _lines[lineIndex].Length));
        }

        private void EnsureCaretVisible()
        {
            var top = Selection.Active.Line * _layer.LineHeight;
            var bottom = top + _layer.LineHeight;
            if (top < VerticalScrollBar.Value)
            {
                VerticalScrollBar.Value = top;
            }
            else if (bottom > VerticalScrollBar.Value + _layer.ActualHeight)
            {
                VerticalScrollBar.Value = bottom - _layer.ActualHeight;
            }
        }

        /// <summary>
        /// Lines are joined with Environment.NewLine through AppendLine, so the CR or LF that
        /// originally separated them is not kept.
        /// </summary>
        private string GetSelectedText()
        {
            if (Selection.IsEmpty)
            {
                return string.Empty;
            }

            var start = Selection.Start;
            var end = Selection.End;
            if (start.Line == end.Line)
            {
                return _lines[start.Line].Substring(start.Character, end.Character - start.Character);
            }

            var builder = new StringBuilder();
            builder.Append(_lines[start.Line], start.Character, _lines[start.Line].Length - start.Character);
            for (var i = start.Line + 1; i < end.Line; i++)
            {
                builder.AppendLine();
                builder.Append(_lines[i]);
            }
            builder.AppendLine();
            builder.Append(_lines[end.Line], 0, end.Character);
            return builder.ToString();
        }

        /// <summary>
        /// Font changes alter LineHeight and text widths, so the scroll range and the drawn lines
        /// are rebuilt. A foreground change only needs a redraw but takes the same path.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (_layer == null)
            {
                return;
            }

            if (e.Property == FontFamilyProperty
                || e.Property == FontSizeProperty
                || e.Property == FontStretchProperty
                || e.Property == FontStyleProperty
                || e.Property == FontWeightProperty
                || e.Property == ForegroundProperty)
            {
                UpdateScrollBar();
                RefreshVisibleLines();
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            UpdateScrollBar();
            RefreshVisibleLines();
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateScrollBar();
            RefreshVisibleLines();
        }

        /// <summary>
        /// Sizes the scroll bar in the same units as LineHeight. For example, 100 lines of 16 in a
        /// 200-high layer give Maximum 1400 and LargeChange 184. The bar is collapsed when
        /// everything fits, and Value is lowered when the text shrinks.
        /// </summary>
        private void UpdateScrollBar()
        {
            if (VerticalScrollBar == null || _layer == null)
            {
                return;
            }

            var lineHeight = _layer.LineHeight;
            var viewportHeight = Math.Max(0, _layer.ActualHeight);
            var max = Math.Max(0, _lines.Count * lineHeight - viewportHeight);
            VerticalScrollBar.SmallChange = lineHeight;
            VerticalScrollBar.LargeChange = Math.Max(lineHeight, viewportHeight - lineHeight);
            VerticalScrollBar.ViewportSize = viewportHeight;
            VerticalScrollBar.Maximum = max;
            VerticalScrollBar.Visibility = max > 0 ? Visibility.Visible : Visibility.Collapsed;

            if (VerticalScrollBar.Value > max)
            {
                VerticalScrollBar.Value = max;
            }
        }

        /// <summary>
        /// The public way to move the viewport. It stores the offset and redraws the visible lines.
        /// </summary>
        public void SetViewportTop(double newValue)
        {
            _viewportTop = newValue;
            RefreshVisibleLines();
        }

        /// <summary>
        /// Passes the live line list, not a copy, so the layer always reads the current lines.
        /// </summary>
        private void RefreshVisibleLines()
        {
            _layer?.SetViewport(_lines, _viewportTop);
        }
    }

    /// <summary>
    /// Draws the owner's lines as child visuals, one per line in view, and converts layer
    /// coordinates into line and column positions. It reads font, colour and selection from the
    /// owner each time.
    /// </summary>
    internal class VirtualTextViewLayer : FrameworkElement
    {
        private readonly TextViewContent _owner;
        private readonly List<Visual> _children = new List<Visual>();
        private IList<string> _lines;
        private double _verticalOffset;

        /// <summary>
        /// Font size times the family's line spacing, rounded up and at least 1. For example, size
        /// 12 with spacing 1.2 gives 14.4, then 15.
        /// </summary>
        public double LineHeight => Math.Max(1, Math.Ceiling(_owner.FontSize * _owner.FontFamily.LineSpacing));

        protected override int VisualChildrenCount => _children.Count;
        public VirtualTextViewLayer(TextViewContent owner)
        {
            _owner = owner;
            SizeChanged += OnSizeChanged;
        }

        public void SetViewport(IList<string> lines, double verticalOffset)
        {
            _lines = lines;
            _verticalOffset = verticalOffset;
            UpdateTextVisuals();
        }

        /// <summary>
        /// The line comes from the layer Y plus the scroll offset. Points left of the text give
        /// column 0, and points past the full width give the line end. Otherwise it searches for
        /// the first caret stop whose prefix width is at least X.
        /// </summary>
        public TextPosition GetTextPosition(Point point, bool selectTextElement = false)
        {
            if (_lines == null || _lines.Count == 0)
            {
                return new TextPosition(0, 0);
            }

            var lineIndex = Math.Max(0, Math.Min(_lines.Count - 1, (int)Math.Floor((point.Y + _verticalOffset) / LineHeight)));
            var text = _lines[lineIndex];
            if (point.X <= 0 || text.Length == 0)
            {
                return new TextPosition(lineIndex, 0);
            }

            var typeface = GetTypeface();
            var pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            var width = MeasureTextWidth(text, text.Length, typeface, pixelsPerDip);
            if (point.X >= width)
            {
                return new TextPosition(lineIndex, text.Length);
            }

            var stops = TextElementUtilities.GetCaretStops(text);
            // The search starts at 1 so that stops[low - 1] always exists. Each step measures the
            // text again, so a click costs about log2 of the stop count measurements.
            var low = 1;
            var high = stops.Length - 1;
            while (low < high)
            {
                var mid = low + (high - low) / 2;
                if (MeasureTextWidth(text, stops[mid], typeface, pixelsPerDip) < point.X)
                {
                    low = mid + 1;
                }
                else
                {
                    high = mid;
                }
            }

            var previousWidth = MeasureTextWidth(text, stops[low - 1], typeface, pixelsPerDip);
            var nextWidth = MeasureTextWidth(text, stops[low], typeface, pixelsPerDip);
            // Picks the nearer stop by the midpoint of the two widths, or always the left one when
            // selecting a text element. For example, widths 7 and 14 with X = 10 give the midpoint
            // 10.5, so the left stop is chosen.
            var character = selectTextElement || point.X < (previousWidth + nextWidth) / 2
                ? stops[low - 1]
                : stops[low];

            return new TextPosition(lineIndex, character);
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index < 0 || index >= _children.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            return _children[index];
        }

        /// <summary>
        /// Painting a transparent rectangle over the whole area makes empty parts of the layer
        /// hit-testable, so clicks below or beside the text still reach the control.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(0, 0, ActualWidth, ActualHeight));
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateTextVisuals();
        }

        private void UpdateTextVisuals()
        {
            foreach (var child in _children)
            {
                RemoveVisualChild(child);
            }
            _children.Clear();

            if (_lines == null || ActualHeight <= 0 || ActualWidth <= 0)
            {
                return;
            }

            var lineHeight = LineHeight;
            var firstLine = Math.Max(0, (int)Math.Floor(_verticalOffset / lineHeight));
            var lastLine = Math.Min(_lines.Count - 1, (int)Math.Ceiling((_verticalOffset + ActualHeight) / lineHeight) - 1);
            var pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            var typeface = GetTypeface();
            var foreground = _owner.Foreground ?? SystemColors.ControlTextBrush;
            var selectionStart = _owner.Selection.Start;
            var selectionEnd = _owner.Selection.End;
            for (var lineIndex = firstLine; lineIndex <= lastLine; lineIndex++)
            {
                var visual = new DrawingVisual();
                using (var dc = visual.RenderOpen())
                {
                    var text = _lines[lineIndex];
                    var formattedText = CreateFormattedText(text, typeface, foreground, pixelsPerDip);
                    var y = lineIndex * lineHeight - _verticalOffset;
                    if (!_owner.Selection.IsEmpty && lineIndex >= selectionStart.Line && lineIndex <= selectionEnd.Line)
                    {
                        var startCharacter = lineIndex == selectionStart.Line ? selectionStart.Character : 0;
                        var endCharacter = lineIndex == selectionEnd.Line ? selectionEnd.Character : text.Length;
                        var selectionLeft = MeasureTextWidth(text, startCharacter, typeface, pixelsPerDip);
                        var selectionRight = MeasureTextWidth(text, endCharacter, typeface, pixelsPerDip);
                        // Lines before the last selected line extend the highlight past their
                        // text, by at least 2 or 0.35 of the font size, so the selected line break
                        // shows.
                        if (lineIndex < selectionEnd.Line)
                        {
                            selectionRight = Math.Max(selectionLeft, formattedText.WidthIncludingTrailingWhitespace) + Math.Max(2, _owner.FontSize * 0.35);
                        }

                        if (selectionRight > selectionLeft)
                        {
                            dc.DrawRectangle(SystemColors.HighlightBrush, null, new Rect(selectionLeft, y, selectionRight - selectionLeft, lineHeight));
                        }

                        if (endCharacter > startCharacter)
                        {
                            // Recolours only the selected characters so they stay readable on the
                            // highlight.
                            formattedText.SetForegroundBrush(SystemColors.HighlightTextBrush, startCharacter, endCharacter - startCharacter);
                        }
                    }

                    dc.DrawText(formattedText, new Point(0, y));

                    if (_owner.IsCaretVisible && _owner.Selection.Active.Line == lineIndex)
                    {
                        var caretX = MeasureTextWidth(text, _owner.Selection.Active.Character, typeface, pixelsPerDip);
                        dc.DrawRectangle(foreground, null, new Rect(caretX, y, Math.Max(1, SystemParameters.CaretWidth), lineHeight));
                    }
                }

                _children.Add(visual);
                AddVisualChild(visual);
            }
        }

        private Typeface GetTypeface()
        {
            return new Typeface(_owner.FontFamily, _owner.FontStyle, _owner.FontWeight, _owner.FontStretch);
        }

        private FormattedText CreateFormattedText(string text, Typeface typeface, Brush foreground, double pixelsPerDip)
        {
            return new FormattedText(
                text,
                CultureInfo.CurrentUICulture,
                _owner.FlowDirection,
                typeface,
                _owner.FontSize,
                foreground,
                pixelsPerDip);
        }

        /// <summary>
        /// Width of the first characterCount characters, with trailing spaces included so a caret
        /// after a space lands past it. A count of zero or less measures as 0.
        /// </summary>
        private double MeasureTextWidth(string text, int characterCount, Typeface typeface, double pixelsPerDip)
        {
            if (characterCount <= 0)
            {
                return 0;
            }

            var formattedText = CreateFormattedText(text.Substring(0, characterCount), typeface, _owner.Foreground ?? SystemColors.ControlTextBrush, pixelsPerDip);
            return formattedText.WidthIncludingTrailingWhitespace;
        }
    }
}
