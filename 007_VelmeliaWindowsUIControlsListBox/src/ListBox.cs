/*
 * Ties a data source to the panel that the template loads. When the template is applied, the
 * control finds the first ItemsPresenter below it and has it load the ItemsPanel. It keeps the
 * resulting PanelBase and attaches a new enumerator over the DataSource to it. Replacing the
 * DataSource clears the selection, resets the panel and attaches a new enumerator, and the
 * enumerator's DataChanged goes to the panel while both exist. Selection changes go through a
 * ListBoxSelectionManager, whose UpdateSelectionProperties event makes the panel refresh the
 * selection state of its items.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Velmelia.Windows.UI.Controls.ListBox.Animation;
using Velmelia.Windows.UI.Controls.ListBox.Data;

namespace Velmelia.Windows.UI.Controls.ListBox
{
    /// <summary>
    /// A virtualizing list over an IDataSource. Its template holds an ItemsPresenter, which loads
    /// the ItemsPanel (a PanelBase); the panel realizes ListBoxItem containers only for the items
    /// in view, reading them through the DataSourceEnumerator. Selection is kept as DataItems, so it
    /// survives the recycling of containers.
    /// </summary>
    public class ListBox : Control
    {
        /// <summary>
        /// Inherited down the visual tree, so the panel and every container find their list.
        /// </summary>
        public static readonly DependencyProperty ParentListBoxProperty =
            DependencyProperty.RegisterAttached("ParentListBox", typeof(ListBox), typeof(ListBox),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnParentListBoxChanged));

        /// <summary>
        /// A change runs OnDataSourceChanged, which clears the selection, resets the panel and
        /// attaches a new enumerator; this also happens when the value becomes null, which leaves
        /// DataSourceEnumerator null.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(IDataSource), typeof(ListBox),
                new FrameworkPropertyMetadata(null, OnDataSourceChanged));

        public static readonly DependencyProperty ItemsPanelProperty =
            DependencyProperty.Register("ItemsPanel", typeof(ItemsPanelTemplate), typeof(ListBox),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Null by default, and GetContainerFactory then falls back to a shared
        /// ListBoxItemConfiguration.
        /// </summary>
        public static readonly DependencyProperty ItemContainerConfigurationProperty =
            DependencyProperty.Register("ItemContainerConfiguration", typeof(IConfiguration), typeof(ListBox),
                new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ItemScrollingBehaviorProperty =
            DependencyProperty.Register("ItemScrollingBehavior", typeof(ItemScrollingBehavior), typeof(ListBox),
                new FrameworkPropertyMetadata(ItemScrollingBehavior.Immediate));

        public static readonly DependencyProperty AnimationPropertiesProperty =
            DependencyProperty.Register("AnimationProperties", typeof(AnimationProperties), typeof(ListBox),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Defaults to Single; the change callback passes each new value on to the selection
        /// manager.
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(SelectionMode), typeof(ListBox),
                new FrameworkPropertyMetadata(SelectionMode.Single, OnSelectionModeChanged));

        public static readonly DependencyProperty IsLockedProperty =
            DependencyProperty.Register("IsLocked", typeof(bool), typeof(ListBox),
                new FrameworkPropertyMetadata(false));

        private readonly ListBoxSelectionManager _selectionManager;

        /// <summary>
        /// The same instance for the control's whole life, returned by the Selection property.
        /// </summary>
        private readonly ListBoxSelectionManager.Selection _selection;

        /// <summary>
        /// Created on the first GetContainerFactory call that finds no ItemContainerConfiguration,
        /// then reused, so every default container shares this one object.
        /// </summary>
        private IConfiguration _defaultContainerConfiguration;

        public static ListBox GetParentListBox(DependencyObject element)
        {
            return (ListBox)element.GetValue(ParentListBoxProperty);
        }

        public static void SetParentListBox(DependencyObject element, ListBox value)
        {
            element.SetValue(ParentListBoxProperty, value);
        }

        public IDataSource DataSource
        {
            get { return (IDataSource)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public ItemsPanelTemplate ItemsPanel
        {
            get { return (ItemsPanelTemplate)GetValue(ItemsPanelProperty); }
            set { SetValue(ItemsPanelProperty, value); }
        }

        /// <summary>
        /// How containers look and are sized; a ListBoxItemConfiguration when none is set.
        /// </summary>
        public IConfiguration ItemContainerConfiguration
        {
            get { return (IConfiguration)GetValue(ItemContainerConfigurationProperty); }
            set { SetValue(ItemContainerConfigurationProperty, value); }
        }

        public ItemScrollingBehavior ItemScrollingBehavior
        {
            get { return (ItemScrollingBehavior)GetValue(ItemScrollingBehaviorProperty); }
            set { SetValue(ItemScrollingBehaviorProperty, value); }
        }

        public AnimationProperties AnimationProperties
        {
            get { return (AnimationProperties)GetValue(AnimationPropertiesProperty); }
            set { SetValue(AnimationPropertiesProperty, value); }
        }

        public SelectionMode SelectionMode
        {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        /// <summary>
        /// While true, the panel starts no scrolling.
        /// </summary>
        public bool IsLocked
        {
            get { return (bool)GetValue(IsLockedProperty); }
            set { SetValue(IsLockedProperty, value); }
        }

        /// <summary>
        /// The selected data items.
        /// </summary>
        public ListBoxSelectionManager.Selection Selection
        {
            get { return _selection; }
        }

        /// <summary>
        /// The panel the template's ItemsPresenter loaded; null before the template is applied.
        /// </summary>
        public PanelBase Panel { get; private set; }

        /// <summary>
        /// Reads the DataSource for the panel; null while there is no DataSource.
        /// </summary>
        public DataSourceEnumeratorManager DataSourceEnumerator { get; private set; }

        /// <summary>
        /// _selection is created before _selectionManager, and both exist before any property is
        /// set.
        /// </summary>
        public ListBox()
        {
            _selection = new ListBoxSelectionManager.Selection(this);
            _selectionManager = new ListBoxSelectionManager(this);
            // Copies the initial mode, because OnSelectionModeChanged runs only when the value
            // changes from its default.
            _selectionManager.SelectionMode = SelectionMode;
            _selectionManager.UpdateSelectionProperties += SelectionManager_UpdateSelectionProperties;
            // Set on each instance and not as the metadata default, so every list gets its own
            // AnimationProperties object.
            AnimationProperties = new AnimationProperties();
            // Because the property inherits, setting it on the list makes every element in its
            // visual tree, panel and containers included, resolve ParentListBox to this list.
            SetValue(ParentListBoxProperty, this);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Runs before the search, so a template applied again drops the old panel and its
            // DataChanged subscription. If no presenter is found, Panel and DataSourceEnumerator
            // both stay null.
            DetachPanel();
            ItemsPresenter presenter = FindItemsPresenter(this);
            if (presenter == null)
            {
                return;
            }
            presenter.InitializeAndLoadItemsPanelTemplate();
            // If the loaded content is not a PanelBase, Panel is null and AttachEnumerator creates
            // the enumerator but hooks it to no panel.
            Panel = presenter.Content as PanelBase;
            AttachEnumerator();
        }

        /// <summary>
        /// The container factory: the ItemContainerConfiguration, or one shared default.
        /// </summary>
        public IConfiguration GetContainerFactory()
        {
            IConfiguration configuration = ItemContainerConfiguration;
            if (configuration != null)
            {
                return configuration;
            }
            if (_defaultContainerConfiguration == null)
            {
                _defaultContainerConfiguration = new ListBoxItemConfiguration();
            }
            return _defaultContainerConfiguration;
        }

        /// <summary>
        /// Binds a (new or recycled) container to the data item: content, configuration (style and
        /// template) and selection state.
        /// </summary>
        public void PrepareContainerForItem(ListBoxItem container, DataItem item)
        {
            container.DataItem = item;
            container.Content = item != null ? item.Data : null;
            // A configuration the container already carries wins over the list's factory; the
            // configuration gets the content, which is null for a null item.
            IConfiguration configuration = container.Configuration ?? GetContainerFactory();
            configuration.PrepareContainerForItem(container, container.Content);
            // A reused container that showed a selected item is unselected here unless its new
            // item is non-null, loaded and in the selection.
            container.SetIsSelectedInternal(item != null && item.IsLoaded && _selection.Contains(item));
            // Clears IsDirty, so the container counts as prepared from here on.
            container.OnPrepared();
        }

        /// <summary>
        /// Unbinds a container that goes to the recycle bin.
        /// </summary>
        public void ClearContainerForItem(ListBoxItem container)
        {
            container.DataItem = null;
            container.Content = null;
            // Unselected here so a parked container shows no stale selection before it is prepared
            // again.
            container.SetIsSelectedInternal(false);
        }

        /// <summary>
        /// Puts the enumerator back before the first item, so the panel lays out from the start.
        /// </summary>
        public void ClearDataSourceEnumerator()
        {
            // With a panel, the reset goes through the panel's own EnumeratorManager; without one,
            // the bare enumerator is reset. With neither, nothing happens.
            if (Panel != null)
            {
                Panel.EnumeratorManager.Clear();
                Panel.EnumeratorManager.Initialise();
            }
            else if (DataSourceEnumerator != null)
            {
                DataSourceEnumerator.Reset();
            }
        }

        /// <summary>
        /// Lays the list out again from the start after the data changed completely; the selection
        /// is dropped when asked, since its indices no longer hold.
        /// </summary>
        public void Reset(bool clearSelection)
        {
            // The change is reported only when something was removed, so clearing an empty
            // selection raises nothing.
            if (clearSelection && _selection.Count > 0)
            {
                _selection.Clear();
                _selectionManager.NotifySelectionChanged();
            }
            if (Panel != null)
            {
                Panel.ResetPanel();
            }
        }

        public void UpdateSelection(ListBoxItem item, ListBoxSelectionManager.SelectionAction action)
        {
            _selectionManager.UpdateSelection(item, action);
        }

        private void AttachEnumerator()
        {
            // Detaches first, so the old enumerator's DataChanged stops reaching the panel; each
            // call builds a new enumerator from dataSource.GetEnumerator().
            DetachEnumerator();
            IDataSource dataSource = DataSource;
            if (dataSource == null)
            {
                return;
            }
            DataSourceEnumerator = new DataSourceEnumeratorManager(dataSource.GetEnumerator());
            if (Panel != null)
            {
                // The panel subscribes before it is initialised and refreshed, so it hears any
                // data change raised from then on.
                DataSourceEnumerator.DataChanged += Panel.OnDataEnumerator_DataChanged;
                Panel.InitialiseDataSourceEnumerator(DataSourceEnumerator);
                Panel.Refresh();
            }
        }

        private void DetachEnumerator()
        {
            // The unsubscription needs Panel, which is why DetachPanel calls this before it clears
            // Panel.
            if (DataSourceEnumerator != null && Panel != null)
            {
                DataSourceEnumerator.DataChanged -= Panel.OnDataEnumerator_DataChanged;
            }
            DataSourceEnumerator = null;
        }

        private void DetachPanel()
        {
            DetachEnumerator();
            Panel = null;
        }

        private void SelectionManager_UpdateSelectionProperties(object sender, EventArgs e)
        {
            if (Panel != null)
            {
                Panel.UpdateSelectionPropertiesOnItems();
            }
        }

        /// <summary>
        /// A depth-first search in child order that returns the first ItemsPresenter; it returns
        /// null when the element has no visual children, for example before a template is applied.
        /// </summary>
        private static ItemsPresenter FindItemsPresenter(DependencyObject parent)
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                ItemsPresenter presenter = child as ItemsPresenter ?? FindItemsPresenter(child);
                if (presenter != null)
                {
                    return presenter;
                }
            }
            return null;
        }

        private static void OnParentListBoxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only a PanelBase is told of the change; containers and other elements that inherit
            // the value are left alone here.
            PanelBase panel = d as PanelBase;
            if (panel != null)
            {
                panel.OnParentListBoxChanged(panel, e);
            }
        }

        private static void OnDataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListBox listBox = (ListBox)d;
            // Reset runs while the old panel is still attached, then AttachEnumerator swaps in the
            // enumerator for the new source, or none when it is null.
            listBox.Reset(true);
            listBox.AttachEnumerator();
        }

        private static void OnSelectionModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListBox listBox = (ListBox)d;
            listBox._selectionManager.SelectionMode = (SelectionMode)e.NewValue;
        }
    }
}
