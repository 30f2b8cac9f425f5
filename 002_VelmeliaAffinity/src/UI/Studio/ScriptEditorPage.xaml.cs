/*
 * Shows open script documents as editor tabs bound to an observable collection, keeping at most
 * one tab per nonzero library leaf uid and opening an untitled document whenever the page is shown
 * with no tabs. ScriptTabPanel gives every tab one shared width, collapses the tabs that do not
 * fit, and raises a static event when the selected tab is collapsed; the page answers by moving
 * that tab into the visible range. ScriptTabItem lets the user drag tabs to reorder them, moving
 * the item in the collection each time the dragged tab's centre passes a neighbour's centre.
 * ScriptEditorDropHandler opens library scripts dropped onto the page, and closing a tab asks
 * about unsaved changes before the tab and its map entry are removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Windows.DragDrop;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class ScriptEditorPage : Border, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Maps a nonzero leaf uid to its open tab so EditScript can reuse the tab and ReloadScript
        /// can find it. Entries are added in EditScript, re-keyed in RekeyTab and removed in
        /// RemoveTab. Untitled documents (uid 0) are never stored here.
        /// </summary>
        private readonly Dictionary<uint, ScriptEditorTab> m_tabsByLeafUid = new Dictionary<uint, ScriptEditorTab>();

        public ScriptEditorPage()
        {
            InitializeComponent();

            if (Application.Current.IsChinaBuild)
                AdvisorButton.Visibility = Visibility.Collapsed;

            // Marks dropRoot as a drop target so that library scripts dragged onto the page reach
            // ScriptEditorDropHandler.
            Velmelia.Windows.DragDrop.DragDrop.SetDropHandler(dropRoot, new ScriptEditorDropHandler());
            Velmelia.Windows.DragDrop.DragDrop.SetIsDropTarget(dropRoot, true);

            // Loaded subscribes to the static SelectedTabHidden event and Unloaded unsubscribes. A
            // static event holds a reference to the page, so the page stays reachable and keeps
            // reacting while it is subscribed.
            IsVisibleChanged += ScriptEditorPage_IsVisibleChanged;
            Loaded += ScriptEditorPage_Loaded;
            Unloaded += ScriptEditorPage_Unloaded;
            // Bindings to OpenScripts, SelectedScript and the two commands resolve against the
            // page itself.
            DataContext = this;
        }

        private ScriptEditorTab m_selectedScript;
        public ScriptEditorTab SelectedScript
        {
            get => m_selectedScript;
            set
            {
                // Raises the change notification even when the same tab is assigned again.
                m_selectedScript = value;
                OnPropertyChanged(nameof(SelectedScript));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
        }

        public ObservableCollection<ScriptEditorTab> OpenScripts => m_scripts;
        /// <summary>
        /// Each read of these properties builds a new DelegateCommand that wraps the handler.
        /// </summary>
        public System.Windows.Input.ICommand CloseScriptCommand => new DelegateCommand(OnCloseScript);
        public System.Windows.Input.ICommand OpenScriptCommand => new DelegateCommand(OnEditScript);

        private ObservableCollection<ScriptEditorTab> m_scripts = new ObservableCollection<ScriptEditorTab>();

        private void ScriptEditorPage_Loaded(object sender, RoutedEventArgs e)
        {
            ScriptTabPanel.SelectedTabHidden += OnSelectedTabHidden;

            // Runs the empty check later on the dispatcher, after the current Loaded processing.
            // If anything opened a script in the meantime, no untitled tab is added.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (m_scripts.Count == 0)
                    EditScript(ScriptDocument.CreateUntitled());
            }));
        }

        private void ScriptEditorPage_Unloaded(object sender, RoutedEventArgs e)
        {
            ScriptTabPanel.SelectedTabHidden -= OnSelectedTabHidden;
        }

        /// <summary>
        /// The panel raises this event from inside its measure pass. The collection change is
        /// therefore queued on the dispatcher, because moving items during measure would change the
        /// children being measured.
        /// </summary>
        private void OnSelectedTabHidden(object sender, SelectedTabHiddenEventArgs e)
        {
            if (e.Item.Content is ScriptEditorTab tab)
            {
                var newIndex = e.NewIndex;
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    var oldIndex = m_scripts.IndexOf(tab);
                    // Acts only when the hidden tab sits after the last visible slot. A NewIndex
                    // of -1 (no other visible tab) is ignored.
                    if (oldIndex > newIndex && newIndex >= 0)
                    {
                        // Moves the first script to the end, then moves the hidden tab into the
                        // slot. Example: tabs A,B,C,D,E with E hidden and NewIndex 2 become
                        // B,C,D,E,A, and moving E from index 3 to 2 gives B,C,E,D,A.
                        m_scripts.Move(0, m_scripts.Count - 1);
                        oldIndex = m_scripts.IndexOf(tab);
                        if(oldIndex != newIndex)
                            m_scripts.Move(oldIndex, newIndex);
                    }
                }));
            }
        }

        void ScriptEditorPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The page adds an untitled tab only when it becomes visible and has no tabs; a change
            // to hidden does nothing.
            if (IsVisible && m_scripts.Count == 0)
                EditScript(ScriptDocument.CreateUntitled());
        }

        void NewScriptButton_Click(object sender, RoutedEventArgs e)
        {
            EditScript(ScriptDocument.CreateUntitled());
        }

        async void AdvisorButton_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedScript != null)
                await SelectedScript.CheckWithAdvisorAsync();
        }

        /// <summary>
        /// A middle click on any element whose DataContext is a ScriptEditorTab closes that tab's
        /// document. Marking the event handled stops further mouse-down handling.
        /// </summary>
        protected override async void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.MiddleButton == MouseButtonState.Pressed)
            {
                var tab = ((FrameworkElement) e.OriginalSource).DataContext as ScriptEditorTab;
                if (tab != null)
                {
                    e.Handled = true;
                    await CloseDocumentAsync(tab.Document);
                }
            }
        }

        public void EditScript(ScriptDocument document)
        {
            // Already-open check — skipped for untitled docs (LeafUid == 0) since they all share 0.
            var leafUid = document.LeafUid;
            if (leafUid != 0 && m_tabsByLeafUid.TryGetValue(leafUid, out var existing))
            {
                SelectedScript = existing;
                return;
            }

            var tab = new ScriptEditorTab(document);
            m_scripts.Add(tab);
            // The handler captures this tab and its document. After a save-as, the map entry moves
            // to whatever LeafUid the document then reports.
            tab.SavedAsNewScript += (sender, e) => RekeyTab(tab, document);
            // Untitled tabs are not keyed, so any number of them can be open side by side.
            if (leafUid != 0)
                m_tabsByLeafUid[leafUid] = tab;
            SelectedScript = tab;
        }

        public void ReloadScript(uint leafUid)
        {
            // Uid 0 is never in the map, and an unknown uid is silently ignored.
            if (leafUid == 0) return;
            if (!m_tabsByLeafUid.TryGetValue(leafUid, out var tab)) return;
            tab.Document.ReloadFromLibrary();
        }

        /// <summary>
        /// The tab's old key is not stored anywhere, so the map is searched by value. Keys are
        /// collected first because a dictionary cannot be changed while it is being enumerated. If
        /// another tab already holds the new uid, that entry is overwritten.
        /// </summary>
        private void RekeyTab(ScriptEditorTab tab, ScriptDocument document)
        {
            var stale = new List<uint>();
            foreach (var kvp in m_tabsByLeafUid)
                if (kvp.Value == tab) stale.Add(kvp.Key);
            foreach (var key in stale)
                m_tabsByLeafUid.Remove(key);
            if (document.LeafUid != 0)
                m_tabsByLeafUid[document.LeafUid] = tab;
        }

        async void OnCloseScript(object param)
        {
            var tab = (ScriptEditorTab)param;
            await CloseDocumentAsync(tab.DataContext as ScriptDocument);
        }

        /// <summary>
        /// The command only selects the tab; it does not open a new document.
        /// </summary>
        private void OnEditScript(object param)
        {
            var tab = (ScriptEditorTab) param;
            SelectedScript = tab;
        }

        /// <summary>
        /// Does nothing when no tab shows the document. A dirty document triggers a Save / Don't
        /// Save / Cancel prompt, and the tab is removed only if the user does not cancel and any
        /// save they ask for succeeds.
        /// </summary>
        private async Task CloseDocumentAsync(ScriptDocument document)
        {
            var tab = FindTab(document);
            if (tab == null)
                return;

            if (document.IsDirty)
            {
                // Selects the tab first so the prompt refers to the document the user is looking
                // at.
                SelectedScript = tab;

                var message = ScriptingStrings.ClosePromptMessage(document.DisplayName);
                var choice = Application.Current.GetService<IUserInterfaceService>().ShowMessage(
                    message,
                    ScriptingStrings.ClosePromptInfo,
                    MessageChoice.YesNoCancel,
                    MessageIcon.Warning,
                    ScriptingStrings.Save, ScriptingStrings.DontSave, ScriptingStrings.Cancel);

                if (choice == MessageChoice.Cancel)
                    return;

                // OK is the result of the first button, labelled Save. Any other result that is
                // not Cancel (the Don't Save button) goes straight to removal without saving.
                if (choice == MessageChoice.OK)
                {
                    // A save that fails or is abandoned leaves the tab open.
                    if (!await tab.SaveAsync())
                        return;
                }
            }

            RemoveTab(tab, document);
        }

        /// <summary>
        /// Compares documents by reference in a linear scan and returns the first match, or null.
        /// </summary>
        private ScriptEditorTab FindTab(ScriptDocument document)
        {
            foreach (var tab in m_scripts)
            {
                if (tab.Document == document)
                    return tab;
            }
            return null;
        }

        /// <summary>
        /// Closes the document and releases the tab's web view before the tab leaves the
        /// collection. Only keyed (nonzero uid) documents have a map entry to remove.
        /// </summary>
        private void RemoveTab(ScriptEditorTab tab, ScriptDocument document)
        {
            document.Close();
            tab.DisposeWebView();
            m_scripts.Remove(tab);
            if (document.LeafUid != 0)
                m_tabsByLeafUid.Remove(document.LeafUid);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            // Requires exactly Ctrl, so Ctrl+Shift+W does not match. Using the preview pass lets
            // this handler see the key before the focused editor does.
            if (!e.Handled && e.Key == Key.W && Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Handled = true;
                if (tabControl.SelectedItem is TabItem item && item.Content is ScriptEditorTab tab)
                    _ = CloseDocumentAsync(tab.Document);
            }
        }
    }

    public class ScriptTabItem : TabItem
    {
        /// <summary>
        /// The press point in panel coordinates, used for the drag threshold.
        /// </summary>
        private Point m_dragStart;
        /// <summary>
        /// How far into the tab the pointer was pressed, so the tab keeps the same grab point while
        /// it follows the pointer.
        /// </summary>
        private double m_pointerOffset;
        /// <summary>
        /// True once the mouse is captured but before the pointer has moved past the system drag
        /// distance.
        /// </summary>
        private bool m_dragPending;
        private bool m_dragging;

        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            (Content as ScriptEditorTab)?.FocusEditor();
        }

        protected override void OnUnselected(RoutedEventArgs e)
        {
            (Content as ScriptEditorTab)?.CancelPendingEditorFocus();
            base.OnUnselected(e);
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            // A press that starts on a button inside the tab, such as a close button, must stay a
            // click, so no drag is prepared.
            if (IsFromButton(e.OriginalSource as DependencyObject))
                return;

            var panel = this.FindAncestor<ScriptTabPanel>();
            if (panel != null)
            {
                m_dragStart = e.GetPosition(panel);
                m_pointerOffset = e.GetPosition(this).X;
                // A drag can begin only if capture succeeds; otherwise later moves are ignored.
                m_dragPending = CaptureMouse();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!m_dragPending && !m_dragging)
                return;
            // A move with the button already up ends the drag, which covers a release this tab
            // never received.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                FinishDrag();
                return;
            }

            var panel = this.FindAncestor<ScriptTabPanel>();
            var tabControl = panel?.FindAncestor<TabControl>();
            // Reordering works only when the TabControl's ItemsSource is an ObservableCollection
            // of ScriptEditorTab.
            var scripts = tabControl?.ItemsSource as ObservableCollection<ScriptEditorTab>;
            if (panel == null || scripts == null)
                return;

            var position = e.GetPosition(panel);
            if (!m_dragging)
            {
                // The pointer must pass the system drag distance on either axis before the drag
                // starts; until then the press can still act as a click.
                if (Math.Abs(position.X - m_dragStart.X) < SystemParameters.MinimumHorizontalDragDistance
                    && Math.Abs(position.Y - m_dragStart.Y) < SystemParameters.MinimumVerticalDragDistance)
                    return;

                m_dragging = true;
                m_dragPending = false;
                // Draws the dragged tab above its siblings and prepares the transform that offsets
                // it from its layout slot.
                Panel.SetZIndex(this, 1000);
                EnsureTranslateTransform(this);
            }

            // Example: with the pointer at panel x 350 and a grab offset of 40, the tab's left
            // edge is placed at 310.
            var desiredLeft = position.X - m_pointerOffset;
            MoveAcrossCrossedTab(panel, scripts, desiredLeft);
            SetDraggedPosition(panel, desiredLeft);
            e.Handled = true;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // m_dragging is read before FinishDrag clears it. A real drag swallows the button
            // release, while a plain press passes it to the base class for normal selection.
            var dragging = m_dragging; FinishDrag();
            if (dragging)
                e.Handled = true;
            else
                base.OnMouseLeftButtonUp(e);
        }

        /// <summary>
        /// When capture is lost, for example to another window, any pending or active drag is
        /// ended.
        /// </summary>
        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);
            if (m_dragPending || m_dragging)
                FinishDrag();
        }

        /// <summary>
        /// Compares the dragged tab's centre with the centre of its own layout slot, then walks
        /// toward the drag direction past every visible neighbour whose centre has been crossed. It
        /// stops at the first missing or hidden container. Example: with 100-wide tabs and the tab
        /// at index 2 (slot centre 250), a desiredLeft of 90 gives centre 140. That is left of
        /// index 1's centre 150 but not of index 0's centre 50, so the tab moves to index 1.
        /// </summary>
        private void MoveAcrossCrossedTab(
            ScriptTabPanel panel,
            ObservableCollection<ScriptEditorTab> scripts,
            double desiredLeft)
        {
            var oldIndex = scripts.IndexOf(Content as ScriptEditorTab);
            if (oldIndex < 0)
                return;

            var centre = desiredLeft + ActualWidth / 2;
            var newIndex = oldIndex;
            var pointerLayoutCentre = GetLayoutLeft(panel, this) + ActualWidth / 2;
            if (centre < pointerLayoutCentre)
            {
                for (var index = oldIndex - 1; index >= 0; --index)
                {
                    var sibling = TabControlContainer(panel, index);
                    if (sibling == null || !sibling.IsVisible || centre >= GetLayoutLeft(panel, sibling) + sibling.ActualWidth / 2)
                        break;
                    newIndex = index;
                }
            }
            else if (centre > pointerLayoutCentre)
            {
                for (var index = oldIndex + 1; index < scripts.Count; ++index)
                {
                    var sibling = TabControlContainer(panel, index);
                    if (sibling == null || !sibling.IsVisible || centre <= GetLayoutLeft(panel, sibling) + sibling.ActualWidth / 2)
                        break;
                    newIndex = index;
                }
            }

            if (newIndex == oldIndex)
                return;

            // Takes a snapshot of the rendered positions before the move. UpdateLayout then
            // applies the new order at once, so GetLayoutLeft returns the new slots when the
            // animation deltas are computed.
            var oldPositions = GetVisiblePositions(panel);
            scripts.Move(oldIndex, newIndex);
            panel.UpdateLayout();
            AnimateDisplacedTabs(panel, oldPositions);
        }

        private static TabItem TabControlContainer(ScriptTabPanel panel, int index)
        {
            var tabControl = panel.FindAncestor<TabControl>();
            // Returns null for an index whose container has not been generated, which also ends
            // the neighbour walk.
            return tabControl?.ItemContainerGenerator.ContainerFromIndex(index) as TabItem;
        }

        private static Dictionary<TabItem, double> GetVisiblePositions(ScriptTabPanel panel)
        {
            var positions = new Dictionary<TabItem, double>();
            foreach (var item in panel.InternalTabItems)
                if (item.IsVisible)
                    positions[item] = item.TranslatePoint(new Point(), panel).X;
            return positions;
        }

        /// <summary>
        /// Sums the widths of the visible tabs before the target, ignoring transforms. This matches
        /// how ArrangeOverride places visible tabs side by side from 0. If the target is hidden or
        /// absent, the total visible width is returned.
        /// </summary>
        private static double GetLayoutLeft(ScriptTabPanel panel, TabItem target)
        {
            var left = 0.0;
            foreach (var item in panel.InternalTabItems)
            {
                if (!item.IsVisible)
                    continue;
                if (ReferenceEquals(item, target))
                    return left;
                left += item.ActualWidth;
            }
            return left;
        }

        private void AnimateDisplacedTabs(ScriptTabPanel panel, Dictionary<TabItem, double> oldPositions)
        {
            foreach (var kvp in oldPositions)
            {
                if (ReferenceEquals(kvp.Key, this) || !kvp.Key.IsVisible)
                    continue;
                var currentLeft = GetLayoutLeft(panel, kvp.Key);
                var delta = kvp.Value - currentLeft;
                // Each displaced tab starts offset back to its old drawn position and eases to 0
                // within 100 ms. Shifts under half a pixel are skipped.
                if (Math.Abs(delta) < 0.5)
                    continue;
                var transform = EnsureTranslateTransform(kvp.Key);
                transform.BeginAnimation(TranslateTransform.XProperty,
                    new System.Windows.Media.Animation.DoubleAnimation(delta, 0, TimeSpan.FromMilliseconds(100))
                    {
                        EasingFunction = new System.Windows.Media.Animation.QuadraticEase {EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut}
                    });
            }
        }

        private void SetDraggedPosition(ScriptTabPanel panel, double desiredLeft)
        {
            var transform = EnsureTranslateTransform(this);
            // Removes any running animation first, because an animated value takes precedence over
            // the local X assigned next.
            transform.BeginAnimation(TranslateTransform.XProperty, null);
            transform.X = desiredLeft - GetLayoutLeft(panel, this);
        }

        private void FinishDrag()
        {
            var wasDragging = m_dragging;
            // The flags are cleared before capture is released. ReleaseMouseCapture raises
            // LostMouseCapture, and with the flags already false OnLostMouseCapture does not call
            // FinishDrag again.
            m_dragPending = false;
            m_dragging = false;
            if (IsMouseCaptured)
                ReleaseMouseCapture();
            if (!wasDragging)
                return;

            // A finished drag drops the tab back to normal z-order and eases it from its current
            // offset into its slot.
            Panel.SetZIndex(this, 0);
            var transform = EnsureTranslateTransform(this);
            transform.BeginAnimation(TranslateTransform.XProperty,
                new System.Windows.Media.Animation.DoubleAnimation(transform.X, 0, TimeSpan.FromMilliseconds(100))
                {
                    EasingFunction = new System.Windows.Media.Animation.QuadraticEase {EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut}
                });
        }

        /// <summary>
        /// Reuses an existing TranslateTransform; any other kind of render transform is replaced.
        /// </summary>
        private static TranslateTransform EnsureTranslateTransform(UIElement element)
        {
            var transform = element.RenderTransform as TranslateTransform;
            if (transform == null)
            {
                transform = new TranslateTransform();
                element.RenderTransform = transform;
            }
            return transform;
        }

        private bool IsFromButton(DependencyObject source)
        {
            var parent = source;
            // Walks the visual parents from the pressed element up to this tab, looking for a
            // button.
            while (parent != null && parent != this)
            {
                if (parent is ButtonBase)
                    return true;

                parent = VisualTreeHelper.GetParent(parent);
            }

            return false;
        }
    }

    public class SelectedTabHiddenEventArgs : EventArgs
    {
        public SelectedTabHiddenEventArgs(TabItem tab, int newIndex)
        {
            Item = tab;
            NewIndex = newIndex;
        }

        /// <summary>
        /// The collapsed container; NewIndex is the last visible slot as counted by
        /// RaiseSelectedItemHidden.
        /// </summary>
        public TabItem Item { get; private set; }
        public int NewIndex { get; private set; }
    }

    public class ScriptTabPanel : Velmelia.Windows.UI.Studio.Controls.TabPanel
    {
        private static readonly DependencyPropertyKey HasHiddenItemsPropertyKey =
            DependencyProperty.RegisterReadOnly("HasHiddenItems", typeof(bool), typeof(ScriptTabPanel),
                new PropertyMetadata(false));

        public static readonly DependencyProperty HasHiddenItemsProperty = HasHiddenItemsPropertyKey.DependencyProperty;

        public static readonly DependencyProperty HasMultipleItemsProperty =
            DependencyProperty.Register("HasMultipleItems", typeof(bool), typeof(ScriptTabPanel),
                new PropertyMetadata(false));

        /// <summary>
        /// Static, so every panel raises it with a null sender and every subscriber hears every
        /// panel.
        /// </summary>
        public static event EventHandler<SelectedTabHiddenEventArgs> SelectedTabHidden;

        private double minTabWidth = 100;
        /// <summary>
        /// The shared tab width set during measure and reused in arrange. A value of 0 means the
        /// tabs overflowed and each tab uses its own desired width, never less than minTabWidth.
        /// </summary>
        private double idealTabWidth = 0;
        private List<TabItem> _tabItems;

        public ScriptTabPanel()
        {
            HorizontalAlignment = HorizontalAlignment.Left;
        }

        bool IsMeasuring { get; set; }

        /// <summary>
        /// Places visible tabs side by side with the same width rule as measure, so the arranged
        /// layout matches the widths used for the overflow decision.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var totalWidth = 0d;
            var totalHeight = 0d;
            var visibleTabs = 0;

            var idealWidth = (finalSize.Width / InternalChildren.Count);

            totalWidth = 0;
            foreach (UIElement child in InternalChildren)
            {
                var tabItem = child as TabItem;
                if (tabItem.IsVisible)
                {
                    var width = Math.Max(minTabWidth, idealTabWidth < 1 ? child.DesiredSize.Width : idealTabWidth);

                    child.Arrange(new Rect(totalWidth, totalHeight, width, finalSize.Height));

                    totalWidth += width;
                    visibleTabs++;
                }
            }

            // HasMultipleItems counts only visible tabs.
            HasMultipleItems = visibleTabs > 1;
            return finalSize;
        }

        internal IEnumerable<TabItem> InternalTabItems => InternalChildren.OfType<TabItem>();

        protected override Size MeasureOverride(Size availableSize)
        {
            base.MeasureOverride(availableSize);
            IsMeasuring = true;

            var totalHeight = 0d;
            var totalWidth = 0d;
            var overflow = false;
            var canFitOne = false;

            // Example: 950 pixels for 4 tabs gives floor 237, which is kept because it is above
            // 100.
            var idealWidth = Math.Floor(availableSize.Width / InternalChildren.Count);
            idealTabWidth = Math.Max(minTabWidth, idealWidth);

            var tabControl = this.FindAncestor<TabControl>();
            // An out-of-range selection is reset to the first item during measure.
            if (tabControl.SelectedIndex < 0 || tabControl.SelectedIndex >= InternalChildren.Count)
                tabControl.SelectedIndex = 0;

            _tabItems = new List<TabItem>(InternalChildren.Count);
            foreach (TabItem child in InternalChildren)
            {
                _tabItems.Add(child);

                // This first measure at the shared width gives the tallest tab's height.
                child.Measure(new Size(idealTabWidth, availableSize.Height));
                totalHeight = Math.Max(child.DesiredSize.Height, totalHeight);
            }

            // Example: 300 pixels for 4 tabs gives 75, raised to 100, and 4 × 100 exceeds 300, so
            // the shared width drops to 0.
            idealTabWidth = GetIdealTabWidth(minTabWidth, idealTabWidth, availableSize);

            foreach (TabItem child in _tabItems)
            {
                var width = Math.Max(minTabWidth, idealTabWidth < 1 ? child.DesiredSize.Width : idealTabWidth);

                // Overflow stays set once reached, so the first tab that does not fit and every
                // tab after it are collapsed.
                overflow = overflow || ((totalWidth + width) > availableSize.Width);

                if (child != null)
                {
                    canFitOne = ((totalWidth + child.DesiredSize.Width) <= availableSize.Width);
                }

                if (overflow)
                {
                    child.Visibility = Visibility.Collapsed;
                    // Items are ScriptEditorTab objects and a container's Content is its item, so
                    // this detects the selected tab being collapsed.
                    if (tabControl.SelectedItem == child.Content)
                    {
                        RaiseSelectedItemHidden(child);
                    }
                }
                else
                {
                    child.Visibility = Visibility.Visible;
                    child.Measure(new Size(width, availableSize.Height));
                    totalWidth += width;
                }
            }

            HasHiddenItems = overflow;
            IsMeasuring = false; 
            // Claims the whole available width, rounded to a whole number, rather than the tabs'
            // total width, plus the tallest tab's height.
            return new Size(Math.Round(availableSize.Width + 0.5), totalHeight);
        }

        /// <summary>
        /// Tries the shared width for every tab and returns 0 as soon as the running total would
        /// exceed the available width.
        /// </summary>
        private double GetIdealTabWidth(double minTabWidth, double idealTabWidth, Size availableSize)
        {
            var totalWidth = 0d;
            foreach (var tab in _tabItems)
            {
                var width = Math.Max(minTabWidth, idealTabWidth < 1 ? tab.DesiredSize.Width : idealTabWidth);

                if ((totalWidth + width) > availableSize.Width)
                {
                    idealTabWidth = 0; // tabs are overflowed; don't worry about ideal width
                    break;
                }
                totalWidth += width;
            }
            return idealTabWidth;
        }

        /// <summary>
        /// Counts the visible tabs other than the hidden one and subtracts one, giving the last
        /// visible slot. Tabs not yet reached in this pass still carry their visibility from the
        /// previous pass. Example: three other visible tabs give NewIndex 2, and none gives -1.
        /// </summary>
        private void RaiseSelectedItemHidden(TabItem item)
        {
            var newIndex = 0;

            foreach (TabItem presenter in _tabItems)
            {
                if (presenter != item &&
                    presenter.Visibility == Visibility.Visible)
                {
                    newIndex++;
                }
            }

            // raise event
            SelectedTabHidden.RaiseEvent(null, new SelectedTabHiddenEventArgs(item, newIndex - 1));
        }

        public bool HasHiddenItems
        {
            get => (bool) GetValue(HasHiddenItemsProperty);
            protected set => SetValue(HasHiddenItemsPropertyKey, value);
        }

        public bool HasMultipleItems
        {
            get => (bool) GetValue(HasMultipleItemsProperty);
            protected set => SetValue(HasMultipleItemsProperty, value);
        }
    }

    public class ScriptTabControl : TabControl
    {
        /// <summary>
        /// Generates ScriptTabItem containers, so every tab gets the drag-reorder behaviour.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ScriptTabItem();
        }

        // Intentionally do not support Home/End to navigate tabs
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Home || e.Key == Key.End)
                return;

            base.OnKeyDown(e);
        }
    }

    internal sealed class ScriptEditorDropHandler : IDropTarget
    {
        /// <summary>
        /// Returns nothing when there is no drag info or no data; otherwise only the library Script
        /// entries in the dragged data.
        /// </summary>
        static IEnumerable<ScriptsLibraryPageDataSource.Script> GetScripts(IDropInfo info)
        {
            if (info?.DragInfo == null || info.Data == null)
                return Enumerable.Empty<ScriptsLibraryPageDataSource.Script>();

            return DefaultDropHandler.ExtractData(info.Data)
                                     .OfType<ScriptsLibraryPageDataSource.Script>();
        }

        public bool CanAcceptDropInfo(IDropInfo dropInfo)
        {
            return GetScripts(dropInfo).Any();
        }

        public void DragOver(IDropInfo dropInfo)
        {
            // Shows the copy cursor only when the dragged data contains at least one library
            // script.
            dropInfo.Effects = GetScripts(dropInfo).Any() ? DragDropEffects.Copy : DragDropEffects.None;
        }

        public int Drop(IDropInfo dropInfo)
        {
            var scripts = GetScripts(dropInfo).ToList();
            // Each dropped script opens itself in the editor.
            foreach (var script in scripts)
                script.OpenInEditor();

            return -1;
        }

        public void DragEnter(IDropInfo dropInfo, IDragSource src) { }
        public void DragLeave(IDropInfo dropInfo, IDragSource src) { }
    }
}
