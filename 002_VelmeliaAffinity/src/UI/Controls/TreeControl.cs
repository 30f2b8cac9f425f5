using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Collections.Specialized;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Controls
{
	public class TreeControl : ListBox
	{
		public static readonly DependencyProperty RootItemsSourceProperty =
			DependencyProperty.Register(
				nameof(RootItemsSource),
				typeof(IEnumerable),
				typeof(TreeControl),
				new FrameworkPropertyMetadata(OnRootItemsSourceChanged));

		public static readonly DependencyProperty ShowRootExpanderProperty =
			DependencyProperty.Register(
				nameof(ShowRootExpander),
				typeof(bool),
				typeof(TreeControl),
				new FrameworkPropertyMetadata(true));

		public static readonly DependencyProperty ItemsPathProperty =
			DependencyProperty.Register(
				nameof(ItemsPath),
				typeof(string),
				typeof(TreeControl));

		public static readonly DependencyProperty IsExpandablePathProperty =
			DependencyProperty.Register(
				nameof(IsExpandablePath),
				typeof(string),
				typeof(TreeControl));

		public static readonly DependencyProperty HighlightedItemProperty =
			DependencyProperty.Register(
				nameof(HighlightedItem),
				typeof(object),
				typeof(TreeControl),
				new PropertyMetadata(null, OnHighlightedItemChanged));

		public static readonly DependencyProperty HighlightedItemCommandProperty =
			DependencyProperty.Register(
				nameof(HighlightedItemCommand),
				typeof(ICommand),
				typeof(TreeControl));

		public static readonly DependencyProperty SelectedItemCommandProperty =
			DependencyProperty.Register(
				nameof(SelectedItemCommand),
				typeof(ICommand),
				typeof(TreeControl),
				new PropertyMetadata(null));

		public static readonly DependencyProperty OpenedCommandProperty =
			DependencyProperty.Register(
				nameof(OpenedCommand),
				typeof(ICommand),
				typeof(TreeControl),
				new PropertyMetadata(null));

		public static readonly DependencyProperty CommittedCommandProperty =
			DependencyProperty.Register(
				nameof(CommittedCommand),
				typeof(ICommand),
				typeof(TreeControl),
				new PropertyMetadata(null));

		public static readonly DependencyProperty CommitOnSelectProperty =
			DependencyProperty.Register(
				nameof(CommitOnSelect),
				typeof(bool),
				typeof(TreeControl),
				new PropertyMetadata(true));

		/// <summary>
		/// Occurs when the highlighted item of this control changes.
		/// </summary>
		public event
			EventHandler HighlightChanged;

		/// <summary>
		/// Gets or sets the highlighted item.
		/// </summary>
		public object HighlightedItem
		{
			get => GetValue(HighlightedItemProperty);
			set => SetValue(HighlightedItemProperty, value);
		}

		public ICommand HighlightedItemCommand
		{
			get => (ICommand)GetValue(HighlightedItemCommandProperty);
			set => SetValue(HighlightedItemCommandProperty, value);
		}

		public ICommand SelectedItemCommand
		{
			get => (ICommand)GetValue(SelectedItemCommandProperty);
			set => SetValue(SelectedItemCommandProperty, value);
		}

		public ICommand OpenedCommand
		{
			get => (ICommand)GetValue(OpenedCommandProperty);
			set => SetValue(OpenedCommandProperty, value);
		}

		public ICommand CommittedCommand
		{
			get => (ICommand)GetValue(CommittedCommandProperty);
			set => SetValue(CommittedCommandProperty, value);
		}

		/// <summary>
		/// Gets or sets whether an item is a candidate for committing when selected
		/// </summary>
		public bool CommitOnSelect
		{
			get => (bool)GetValue(CommitOnSelectProperty);
			set => SetValue(CommitOnSelectProperty, value);
		}

		/// <summary>
		/// Enum specifying how to treat the descendants of a node that explicitly specifies its inclusion
		/// in the filtered set.
		/// </summary>
		public enum FilterDescendantBehavior
		{
			ExcludeDescendantsByDefault,
			IncludeDescendantsByDefault
		}

		/// <summary>
		/// Interface to a read-only subset of the ISet interface.
		/// </summary>
		public interface IReadOnlyObservableSet : IEnumerable
		{
			int Count { get; }

			bool Contains(object item);
		}

		/// <summary>
		/// Interface to a read-only ISet that also specifies how to treat the descendants
		/// of any items in the set.
		/// </summary>
		public interface IFilteredItemsSource : IReadOnlyObservableSet
		{
			FilterDescendantBehavior GetFilterDescendantsBehavior(object item);
		}

		public static readonly DependencyProperty FilteredItemsSourceProperty =
			DependencyProperty.Register(
				nameof(FilteredItemsSource),
				typeof(IFilteredItemsSource),
				typeof(TreeControl),
				new FrameworkPropertyMetadata(null, OnFilteredItemsSourceChanged));

		public static readonly DependencyProperty AutoExpandFilteredItemsProperty =
			DependencyProperty.Register(
				nameof(AutoExpandFilteredItems),
				typeof(bool),
				typeof(TreeControl),
				new FrameworkPropertyMetadata(false));

		public static readonly DependencyProperty IsDefaultExpandedProperty =
			DependencyProperty.Register(
				nameof(IsDefaultExpanded),
				typeof(bool),
				typeof(TreeControl),
				new PropertyMetadata(false));

		/// <summary>
		/// Gets whether or not the root containing element of the TreeControl displays an expander.
		/// </summary>
		public bool ShowRootExpander
		{
			get => (bool)GetValue(ShowRootExpanderProperty);
			set => SetValue(ShowRootExpanderProperty, value);
		}

		/// <summary>
		/// Gets or sets the source of items at the root of the TreeControl.
		/// </summary>
		public IEnumerable RootItemsSource
		{
			get => (IEnumerable)GetValue(RootItemsSourceProperty);
			set
			{
				// Setting null clears the local value, so the property callback receives null and
				// the root drops its children.
				if (value is null)
				{
					ClearValue(RootItemsSourceProperty);
				}
				else
				{
					SetValue(RootItemsSourceProperty, value);
				}
			}
		}

		private TreeNode RootNode { get; set; }

		/// <summary>
		/// Gets or sets an IEnumerable previously set as the items source, or one wrapped as a filtered items source.
		/// </summary>
		public IFilteredItemsSource FilteredItemsSource
		{
			get => (IFilteredItemsSource)GetValue(FilteredItemsSourceProperty);
			set => SetValue(FilteredItemsSourceProperty, value);
		}

		/// <summary>
		/// Gets or sets whether or not descendants of a filtered item should automatically
		/// be expanded when the item is forced to be visible due to a descendant meeting the
		/// filter criteria.
		/// </summary>
		public bool AutoExpandFilteredItems
		{
			get => (bool)GetValue(AutoExpandFilteredItemsProperty);
			set => SetValue(AutoExpandFilteredItemsProperty, value);
		}

		/// <summary>
		/// Gets or sets whether or not a tree node is expanded by default when it is loaded.
		/// </summary>
		public bool IsDefaultExpanded
		{
			get => (bool)GetValue(IsDefaultExpandedProperty);
			set => SetValue(IsDefaultExpandedProperty, value);
		}

		/// <summary>
		/// Raw items held by the ListBox. It is backing the logical list of items in the
		/// TreeControl. Since the control uses WPF virtualization, this collection will only
		/// ever contain the visible tree view items.
		/// </summary>
		private IList InternalItems => Items;

		public string ItemsPath
		{
			get => (string)GetValue(ItemsPathProperty);
			set => SetValue(ItemsPathProperty, value);
		}

		public string IsExpandablePath
		{
			get => (string)GetValue(IsExpandablePathProperty);
			set => SetValue(IsExpandablePathProperty, value);
		}

		private bool HasMouseEnteredItemsHost { get; set; }

		private bool IsMouseOverItemsHost { get; set; }

		/// <summary>
		/// Gets the panel used to host the items.
		/// </summary>
		public Panel ItemsHost => (Panel)typeof(MultiSelector).InvokeMember("ItemsHost", BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.NonPublic, null, this, null);

		private ScrollViewer ScrollViewer { get; set; }

		static TreeControl()
		{
			// A class handler sees mouse moves for every TreeControl instance, including events
			// already handled.
			EventManager.RegisterClassHandler(typeof(TreeControl), Mouse.MouseMoveEvent, new MouseEventHandler(OnMouseMove));
		}

		/// <summary>
		/// Called whenever the HighlightedItemProperty value changes
		/// </summary>
		/// <param name="obj">Object on which the property changed</param>
		/// <param name="args">Values of the previous and new value parameter</param>
		private static void OnHighlightedItemChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			((TreeControl)obj).OnHighlightedItemChanged(args);
		}

		private static void OnRootItemsSourceChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			((TreeControl)obj).OnRootItemsSourceChanged(args);
		}

		private static void OnFilteredItemsSourceChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			((TreeControl)obj).OnFilteredItemsSourceChanged(args);
		}

		// This class wraps the items in the tree view. The actual items source of the
		// containing list view is derived from the current state of the logical tree.
		private readonly Dictionary<object, List<TreeNode>> m_logicalTree =
			new Dictionary<object, List<TreeNode>>();

		public TreeControl()
		{
			// The virtual root is marked visible and expanded inside init, so it raises no
			// expansion work. Once ItemsSource is set, IsExpansionVisible holds and its children
			// are inserted at row 0. Its Depth of -1 gives top-level nodes depth 0.
			this.RootNode = new TreeNode(this);

			this.RootNode.BeginInit();
			this.RootNode.IsVisible = true;
			this.RootNode.IsExpanded = true;
			this.RootNode.EndInit();
		}

		private Binding GetIsExpandableBinding(object item)
		{
			var binding = new Binding
			{
				Source = item,
				Path = new PropertyPath(IsExpandablePath),
			};

			return binding;
		}

		private TreeNode GetOrCreateTreeNode(object item, TreeNode parentNode)
		{
			if (item is null)
			{
				throw new InvalidOperationException("Item in the TreeControl cannot be null");
			}

			// Lazily add the item to the logical tree.
			var treeNodes = GetTreeNodesCore(item);
			if (treeNodes is null)
			{
				// First node created for this item.
				treeNodes = new List<TreeNode>();
				// The dictionary is keyed by GetTreeNodeKeyFromItem, not the item itself, and a
				// null key throws.
				var key = GetVerifiedTreeNodeKeyFromItem(item);
				m_logicalTree[key] = treeNodes;
			}
			else
			{
				// Check for an exsiting match - the same item can e.g. appear twice
				// with a different items source parent.
				foreach (TreeNode existingTreeNode in treeNodes)
				{
					// Each (item, parent) pair has exactly one node. The same item under two
					// parents gets two nodes sharing one dictionary entry.
					if (existingTreeNode.Parent == parentNode)
					{
						return existingTreeNode;
					}
				}
			}

			var newTreeNode = new TreeNode(this);

			newTreeNode.BeginInit();
			newTreeNode.Item = item;
			newTreeNode.Parent = parentNode;

			// Ensure expansion state is up-to-date when the node is first added.
			newTreeNode.IsExpanded = newTreeNode.IsDefaultExpanded;
			newTreeNode.EndInit();

			treeNodes.Add(newTreeNode);

			return newTreeNode;
		}

		public TreeNode GetFirstTreeNode(object item)
		{
			if (item is null)
			{
				return null;
			}

			var treeNodes = GetTreeNodesCore(item);
			if (treeNodes is null)
			{
				return null;
			}

			int count = treeNodes.Count;
			if (count == 0)
			{
				return null;
			}
			return treeNodes[0];
		}

		private List<TreeNode> GetTreeNodesCore(object item)
		{
			if (item is null)
			{
				throw new InvalidOperationException("Item in the TreeControl cannot be null");
			}

			var key = GetVerifiedTreeNodeKeyFromItem(item);
			m_logicalTree.TryGetValue(key, out List<TreeNode> treeNodes);
			return treeNodes;
		}

		public void RemoveTreeNode(TreeNode node)
		{
			// Remove the node itself first, so that implementations which requiring finding the
			// node descendants in the logical tree can find them before they are removed in subsequent calls to
			// RemoveNodeCore.
			RemoveNodeCore(node);

			foreach (var descendant in node.DescendantNodes)
			{
				RemoveNodeCore(descendant);
			}
		}

		private void RemoveNodeCore(TreeNode node)
		{
			var key = GetVerifiedTreeNodeKeyFromItem(node.Item);
			if (m_logicalTree.TryGetValue(key, out var treeNodes))
			{
				node.Disconnect();
				treeNodes.Remove(node);
				// The entry is dropped when its last node goes, so GetTreeNodesCore returns null
				// and a later GetOrCreateTreeNode starts a fresh list.
				if (treeNodes.Count == 0)
				{
					m_logicalTree.Remove(key);
				}
			}
		}

		private object GetVerifiedTreeNodeKeyFromItem(object item)
		{
			var key = GetTreeNodeKeyFromItem(item);
			if (key is null)
			{
				throw new InvalidOperationException("Item key in the TreeControl cannot be null");
			}

			return key;
		}

		public void ChangeSelection(TreeNode node, bool scrollIntoView = true)
		{
			// Ancestors must be expanded first so the node has a row in Items; otherwise scrolling
			// to it and selecting it have nothing to act on.
			EnsureExpanded(node);

			if (scrollIntoView)
			{
				ScrollIntoViewWhenNotLoaded(node);
			}

			SetCurrentValue(SelectedItemProperty, node);
		}

		public void ChangeHighlight(TreeNode node, bool scrollIntoView = true)
		{
			if (scrollIntoView)
			{
				ScrollIntoViewWhenNotLoaded(node);
			}

			SetCurrentValue(HighlightedItemProperty, node);
		}

		private static void EnsureExpanded(TreeNode node)
		{
			// This walks bottom-up to the virtual root. Inner ancestors are still hidden when set,
			// so they only record the state. The outermost visible ancestor then inserts the whole
			// chain when it expands, because InsertItems expands visible expanded children
			// recursively.
			for (var parentNode = node.Parent; parentNode != null; parentNode = parentNode.Parent)
			{
				parentNode.IsExpanded = true;
			}
		}

		private IEnumerable<TreeNode> GetNodesForFilter(object item)
		{
			var nodes = GetTreeNodesCore(item);
			if (nodes is null)
			{
				// This item is in the filter, but we don't have a tree node for it anywhere right now.
				// Eagorly creating the tree node at this time leads to problems where different
				// levels of the tree appear to be merged, so don't bother doing that right now.
				return null;
			}
			return nodes;
		}

		/// <summary>
		/// Provides access to the tree nodes for a given item
		/// </summary>
		/// <param name="item">Tree item for which to get the nodes</param>
		/// <returns>Tree nodes for given item, or an empty collection if none exist</returns>
		/// <remarks>
		/// There can be multiple tree nodes for the same underlying item.
		/// </remarks>
		public IEnumerable<TreeNode> GetTreeNodes(object item)
		{
			var nodes = GetTreeNodesCore(item);
			if (nodes is null)
			{
				return Enumerable.Empty<TreeNode>();
			}

			return nodes;
		}

		private void RemoveFilteredItems(IEnumerable oldItems)
		{
			foreach (object existingItem in oldItems)
			{
				foreach (var node in GetTreeNodes(existingItem).ToList())
				{
					node.IsExplicitlyFiltered = false;
				}
			}
		}

		private void AddFilteredItems(IEnumerable newItems)
		{
			foreach (var newItem in newItems)
			{
				foreach (var node in GetNodesForFilter(newItem) ?? Enumerable.Empty<TreeNode>())
				{
					node.IsExplicitlyFiltered = true;
				}
			}
		}

		private DispatcherOperation m_pendingScrollRequestCheck;

		private void CancelPendingScrollRequestCheck()
		{
			if (m_pendingScrollRequestCheck != null)
			{
				m_pendingScrollRequestCheck.Abort();
				m_pendingScrollRequestCheck = null;
			}
		}

		public void ScrollIntoViewWhenNotLoaded(TreeNode node)
		{
			// Subsequent calls override any pending opposite request.
			// E.g., if we want to scroll after load, but ScrollIntoViewWhenNotLoaded is called
			// immediately after where the control is already loaded, we don't want to
			// scroll later after it has been loaded.
			CancelPendingScrollRequestCheck();

			if (IsLoaded)
			{
				// Try to scroll immediately when possible. Required in cases where we want
				// to request scroll as soon as a new node is created, before the container has
				// been populated.
				ScrollIntoView(node);

				// However, if the element isn't actually visible right now...
				m_pendingScrollRequestCheck = Dispatcher.BeginInvoke(
					new Action(() =>
					{
						// A later call aborts this operation and clears the field, so a superseded
						// check does nothing.
						if (m_pendingScrollRequestCheck != null)
						{
							if (!IsLoaded)
							{
								// Control wasn't loaded after all, need to actually scroll on load.
								ScrollIntoViewWhenLoaded(node);
							}

							m_pendingScrollRequestCheck = null;
						}
					}),
				DispatcherPriority.Loaded);
			}
			else
			{
				ScrollIntoViewWhenLoaded(node);
			}
		}

		/// <summary>
		/// Shows the node's row in the middle of the view, expanding its ancestors so that it has a
		/// row. Under item-based scrolling the vertical offset counts rows, so the offset that
		/// centres the row is its index less half the rows in view.
		/// </summary>
		public void ScrollToCenterOfView(TreeNode node)
		{
			EnsureExpanded(node);
			ScrollIntoViewWhenNotLoaded(node);

			if (IsLoaded && ScrollViewer != null && node.TreeIndex >= 0)
			{
				ScrollViewer.ScrollToVerticalOffset(Math.Max(node.TreeIndex - ScrollViewer.ViewportHeight / 2, 0));
			}
		}

		private TreeNode m_pendingLoadScrollItem;
		private RoutedEventHandler m_pendingLoadScrollHandler;

		/// <summary>
		/// Only one Loaded handler exists at a time. Repeated calls just replace the target, so the
		/// last node requested wins.
		/// </summary>
		private void ScrollIntoViewWhenLoaded(TreeNode node)
		{
			m_pendingLoadScrollItem = node;

			if (m_pendingLoadScrollHandler == null)
			{
				m_pendingLoadScrollHandler = (sender, e) =>
				{
					TreeNode pendingItem = m_pendingLoadScrollItem;
					if (pendingItem != null)
					{
						ScrollIntoView(pendingItem);
					}

					// The handler removes itself so it runs once per pending request.
					Loaded -= m_pendingLoadScrollHandler;
					m_pendingLoadScrollHandler = null;
					m_pendingLoadScrollItem = null;
				};
				Loaded += m_pendingLoadScrollHandler;
			}
		}

		private TreeNode m_pendingFocusNode;

		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			base.PrepareContainerForItemOverride(element, item);

			if (item == m_pendingFocusNode)
			{
				// Note that any calls to clear the pending focus node are delayed with BeginInvoke
				// and won't have been cleared by the time this set of lambdas are called. Therefore
				// check for differences between "previousFocus" and "FocusedElement" to avoid
				// taking focus if there have actually been any changes.

				m_pendingFocusNode = null;
				if (element is IInputElement elementToFocus)
				{
					IInputElement previousFocus = Keyboard.FocusedElement;
					Dispatcher.BeginInvoke(new Action(() =>
					{
						if (Keyboard.FocusedElement == previousFocus)
						{
							elementToFocus.Focus();
						}
					}), DispatcherPriority.Normal);
				}
			}
		}

		protected virtual void OnHighlightedItemChanged(DependencyPropertyChangedEventArgs args)
		{
			var oldItem = (TreeNode)args.OldValue;
			var newItem = (TreeNode)args.NewValue;

			if (oldItem != null)
			{
				// Virtualised rows may have no container; those rows are not marked here.
				if (ItemContainerGenerator.ContainerFromItem(oldItem) is TreeControlItem oldTreeItem)
				{
					oldTreeItem.SetIsHighlighted(false);
				}
			}

			if (newItem != null)
			{
				if (ItemContainerGenerator.ContainerFromItem(newItem) is TreeControlItem newTreeItem)
				{
					newTreeItem.SetIsHighlighted(true);
				}
			}

			// Raise an event when the highlighted item changes.
			HighlightChanged?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void OnRootItemsSourceChanged(DependencyPropertyChangedEventArgs args)
		{
			var newSource = (IEnumerable)args.NewValue;

			// Replacing the root items source with a new source means we shouldn't
			// have a filtered items source (the filtered items source should also generate
			// a new root items source property change callback)
			FilteredItemsSource = null;

			RootNode.ItemsSource = newSource;
		}

		protected virtual void OnFilteredItemsSourceChanged(DependencyPropertyChangedEventArgs args)
		{
			var oldSource = (IReadOnlyObservableSet)args.OldValue;
			var newSource = (IReadOnlyObservableSet)args.NewValue;

			if (oldSource != null && newSource != null)
			{
				// Both old and new were valid - diff the two so we only need to update what's changed
				ChangeFilteredItems(oldSource, newSource, newSource.Contains);
			}
			else if (oldSource != null)
			{
				// The root is deactivated before the flags are cleared, so FinishFiltering
				// re-inserts hidden rows while still seeing the filter as active.
				RootNode.IsFilterActive = false;

				// If we had an old source which has now been removed, remove any items
				// from the previous source
				RemoveFilteredItems(oldSource);
			}
			else if (newSource != null)
			{
				// The explicit flags are set before the root activates, so inclusion counts are
				// already correct when StartFiltering removes the excluded rows.
				AddFilteredItems(newSource);

				// Force items to lay out from the root on account of the newly added filter.
				ScrollViewer?.ScrollToTop();

				RootNode.IsFilterActive = true;
			}
		}

		public override void OnApplyTemplate()
		{
			ScrollViewer = this.FindVisualDescendentOfType<ScrollViewer>();

			base.OnApplyTemplate();
		}

		private void ChangeFilteredItems(IEnumerable oldItems, IEnumerable newItems, Predicate<object> isNewItemPredicate)
		{
			// Don't remove them - things may be considered filtered as a result of being child nodes of other items in the set
			AddFilteredItems(newItems);

			// Just remove the old items that are no longer present
			RemoveFilteredItems(oldItems.Cast<object>().Where(item => !isNewItemPredicate(item)));
		}

		/// <summary>
		/// Override this to choose the identity of items. The key must be non-null and have stable
		/// equality for dictionary lookup. The filtered source is also queried with this key.
		/// </summary>
		protected virtual object GetTreeNodeKeyFromItem(object item)
		{
			return item;
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new TreeControlItem();
		}

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is TreeControlItem;
		}

		public void NotifyItemEnter(TreeControlItem item)
		{
			// Virtualisation can move rows under a stationary pointer and raise enter
			// notifications. Highlight follows only real pointer movement.
			if (DidMouseMove())
			{
				if (item.IsEnabled)
				{
					this.HighlightedItem = ItemContainerGenerator.ItemFromContainer(item);
				}
				else
				{
					this.HighlightedItem = null;
				}
			}
		}

		public void NotifyItemMouseDown(TreeControlItem item)
		{
			m_mouseDown = true;
		}

		public void NotifyItemMouseUp(TreeControlItem item)
		{
			if (m_mouseDown)
			{
				m_mouseDown = false;

				CreateSingleSelection(item);
			}
		}

		protected void CreateSingleSelection(TreeControlItem item)
		{
			var rowItem = ItemContainerGenerator.ItemFromContainer(item);

			if (rowItem != null)
			{
				// Reselecting the sole selected item goes through null so the selection is set
				// afresh instead of being a no-op.
				if (SelectedItems.Count != 1 || SelectedItems[0] != rowItem)
				{
					SelectedItem = rowItem;
					AnchorItem = rowItem;
				}
				else
				{
					SelectedItem = null;
					SelectedItem = rowItem;
					AnchorItem = rowItem;
				}
			}
		}

		private bool m_mouseDown = false;

		private Point m_lastMousePosition;

		private bool DidMouseMove()
		{
			Point position = Mouse.GetPosition(this);
			if (position != m_lastMousePosition)
			{
				m_lastMousePosition = position;

				return true;
			}

			return false;
		}

		private void ResetLastMousePosition()
		{
			this.m_lastMousePosition = new Point();
		}

		// When mouse moves over the item host for the first time each time the mouse enters it,
		// store the position where it first entered, because mouse move events may occur 
		// over the items host due to virtualisation shuffling items etc without the mouse actually
		// moving. See OnMouseMove().
		private void SetInitialMousePosition()
		{
			m_lastMousePosition = Mouse.GetPosition(this);
		}

		public Point GetLastMousePosition() { return m_lastMousePosition; }

		// Deals with Highlighting task
		public bool HighlightFirst()
		{
			if (InternalItems.Count > 0)
			{
				ChangeHighlight(InternalItems[0] as TreeNode);

				return true;
			}

			return false;
		}

		public bool HighlightLast()
		{
			if (this.Items.Count > 0)
			{
				ChangeHighlight(InternalItems[InternalItems.Count - 1] as TreeNode);

				return true;
			}

			return false;
		}

		public bool HighlightNext()
		{
			// Navigation starts from the highlighted item, falling back to the selected one.
			var item = (TreeNode)(this.HighlightedItem ?? this.SelectedItem);
			int index = -1;
			if (item != null)
			{
				// A disconnected node reports TreeIndex -1, which makes this 0.
				index = (int)item.TreeIndex + 1;
			}
			else
			{
				index = 0;
			}

			if (index < InternalItems.Count)
			{
				if (InternalItems[index] is TreeNode node)
				{
					ChangeHighlight(node);
					return true;
				}
			}

			return false;
		}

		public bool HighlightPrev()
		{
			var item = (TreeNode)(this.HighlightedItem ?? this.SelectedItem);
			int index = -1;
			if (item != null)
			{
				index = (int)item.TreeIndex - 1;
				// Nothing is above the first row.
				if (index < 0)
				{
					return false;
				}

				// Last node check
				{
					if (InternalItems[index] is TreeNode node)
					{
						ChangeHighlight(node);
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Under item-based scrolling, ViewportHeight counts rows; for example, 12.6 gives 12.
		/// </summary>
		public int NumberOfVisibleItems => (int)Math.Floor(this.ScrollViewer.ViewportHeight);

		public bool HighlightPageUp()
		{
			var item = (TreeNode)(this.HighlightedItem ?? this.SelectedItem);
			int index = -1;
			if (item != null)
			{
				// This is clamped to the first row.
				index = Math.Max(item.TreeIndex - NumberOfVisibleItems, 0);

				if (index >= 0)
				{
					if (InternalItems[index] is TreeNode node)
					{
						ChangeHighlight(node);
						return true;
					}
				}
			}

			return false;
		}

		public bool HighlightPageDown()
		{
			var item = (TreeNode)(this.HighlightedItem ?? this.SelectedItem);
			int index = -1;
			if (item != null)
			{
				// This is clamped to the last row; with nothing highlighted or selected it jumps
				// to the last row.
				index = Math.Min((int)item.TreeIndex + NumberOfVisibleItems, InternalItems.Count - 1);
			}
			else
			{
				index = InternalItems.Count - 1;
			}

			if (index >= 0 && index < InternalItems.Count)
			{
				if (InternalItems[index] is TreeNode node)
				{
					ChangeHighlight(node);
					return true;
				}
			}

			return false;
		}

		public bool HighlightExpand()
		{
			var item = (TreeNode)(this.HighlightedItem ?? this.SelectedItem);
			if (item != null &&
				item.IsExpandable &&
				!item.IsExpanded)
			{
				item.IsExpanded = true;

				return true;
			}

			return false;
		}

		public bool HighlightCollapse()
		{
			var item = (TreeNode)(this.HighlightedItem ?? this.SelectedItem);
			if (item != null &&
				item.IsExpanded)
			{
				item.IsExpanded = false;

				return true;
			}

			return false;
		}

		private static void OnMouseMove(object sender, MouseEventArgs e)
		{
			var owner = (TreeControl)sender;
			bool isMouseOverHost = owner.ItemsHost != null && owner.ItemsHost.IsMouseOver;

			// Initial mouse position when regaining mouse over
			if (isMouseOverHost && !owner.HasMouseEnteredItemsHost)
			{
				owner.SetInitialMousePosition();
			}

			owner.IsMouseOverItemsHost = isMouseOverHost;
			// The flag stays set once the pointer has been over the host, and only the initial
			// entry records a start position.
			owner.HasMouseEnteredItemsHost |= isMouseOverHost;

			// If the left button is pressed after the mouse has entered the items host and we have captured
			// the mouse, reset the last mouse position.
			if (Mouse.LeftButton == MouseButtonState.Pressed &&
				// Mouse has entered the items host at least once.
				owner.HasMouseEnteredItemsHost &&

				// Capture only happens when a 'mouse captured' press is inside the tree view.
				Mouse.Captured == owner)
			{
				if (Mouse.LeftButton != MouseButtonState.Pressed)
				{
					owner.ReleaseMouseCapture();
				}
				else
				{
					owner.ResetLastMousePosition();
				}

				e.Handled = true;
			}
		}

		protected override void OnMouseLeave(MouseEventArgs e)
		{
			if (Mouse.GetPosition(null) == GetLastMousePosition())
				return;

			base.OnMouseLeave(e);

			this.HighlightedItem = null;
		}

		public class TreeNode : DependencyObject, INotifyPropertyChanged, ISupportInitialize
		{
			/// <summary>
			/// Enum containing a set of flags to represent tree node state
			/// </summary>
			private enum TreeNodeState
			{
				// Deliberately not starting at zero so we can safely write m_flags = (TreeNodeState)0 to set all flags to false without ambiguity
				IsVisible = 0b1,
				IsInitialized = 0b10,
				IsInitializing = 0b100,
				IsFilterActive = 0b1000, // Is this node directly filtered
				IsIncludedInFilter = 0b1_0000,// Is this node included in a filter set - either directly or as a result of applying a filter to a descendant
				AreChildNodesRealised = 0b10_0000,// Has the tree node descendant structure been constructed when expanded
				IsExplicitlyFiltered = 0b100_0000
			}

			public event PropertyChangedEventHandler PropertyChanged;

			public static readonly DependencyProperty ItemsSourceProperty =
				DependencyProperty.Register(
					nameof(ItemsSource),
					typeof(IEnumerable),
					typeof(TreeNode),
					new PropertyMetadata(OnItemsSourceChanged));

			public IEnumerable ItemsSource
			{
				get => (IEnumerable)GetValue(ItemsSourceProperty);
				set { SetValue(ItemsSourceProperty, value); }
			}

			public static readonly DependencyProperty IsExpandedProperty =
				DependencyProperty.Register(
					nameof(IsExpanded),
					typeof(bool),
					typeof(TreeNode),
					new PropertyMetadata(false, OnIsExpandedChanged, CoerceIsExpanded));

			private static readonly DependencyProperty IsExpandablePrivateProperty =
				DependencyProperty.Register(
					nameof(IsExpandablePrivate),
					typeof(bool),
					typeof(TreeNode),
					new PropertyMetadata(false, OnIsExpandablePrivateChanged));

			private int m_filterChildCount;

			/// <summary>
			/// Gets or sets the number of child nodes in the filtered set, or 0 if
			/// filtering is not active.
			/// Only applicable if <see cref="TreeNodeState.IsFilterActive"/> flag is true.
			/// </summary>
			public int FilterChildCount
			{
				get => m_filterChildCount;
				private set
				{
					// Only crossings of zero matter, because IsIncludedInFilter and IsFilterActive
					// depend only on FilterChildCount > 0. For example 2 -> 3 changes nothing,
					// while 0 -> 1 or 1 -> 0 re-evaluates both.
					bool wasZero = m_filterChildCount == 0;

					m_filterChildCount = value;

					bool isZero = m_filterChildCount == 0;

					if (wasZero != isZero)
					{
						UpdateIsIncludedInFilter();
						UpdateIsFilterActive();

						if (IsFilterActive)
						{
							// Need this so that we can re-evaluate IsExpandable property
							// when FilterChildCount has just changed, but IsExpandable has not.
							UpdateIsExpandable();
						}
					}
				}
			}

			public bool IsExpandable
			{
				get
				{
					// The permanently expanded root is checked first, so it stays expandable
					// regardless of filter state. While filtering, expandability comes only from
					// included children.
					if (IsPermanentlyExpandedRoot)
					{
						return true;
					}

					if (IsFilterActive)
					{
						return FilterChildCount > 0;
					}

					// The IsExpandablePath binding is attached on the first read, once per node.
					// Attaching it can raise OnIsExpandablePrivateChanged, which resets
					// IsExpanded.
					if (!BindingOperations.IsDataBound(this, IsExpandablePrivateProperty))
					{
						BindingOperations.SetBinding(this, IsExpandablePrivateProperty, ParentTreeControl.GetIsExpandableBinding(Item));
					}
					return IsExpandablePrivate;
				}
			}

			/// <summary>
			/// Gets a value indicating whether the node has been connected to a
			/// TreeControl.
			/// </summary>
			public bool IsConnected => ParentTreeControl != null;

			/// <summary>
			/// Gets the TreeControl this node is connected to, or null
			/// if not connected.
			/// </summary>
			public TreeControl ParentTreeControl
			{
				get;
				private set;
			}

			/// <summary>
			/// Gets or sets the underlying item this tree node wraps.
			/// </summary>
			public object Item { get; set; }

			/// <summary>
			/// Gets or sets the depth of this node in the logical tree.
			/// </summary>
			public int Depth { get; set; }

			/// <summary>
			/// Gets or sets whether this node is currently contained in the raw items
			/// of the hosting TreeControl.
			/// </summary>
			public bool IsVisible
			{
				get => StateHasFlag(TreeNodeState.IsVisible);
				set => SetFlag(TreeNodeState.IsVisible, value);
			}

			private bool IsInitialized
			{
				get => StateHasFlag(TreeNodeState.IsInitialized);
				set => SetFlag(TreeNodeState.IsInitialized, value);
			}

			private bool IsInitializing
			{
				get => StateHasFlag(TreeNodeState.IsInitializing);
				set => SetFlag(TreeNodeState.IsInitializing, value);
			}

			/// <summary>
			/// Gets whether the virtual root node, or its child node when
			/// the root expander is hidden and this child node is the root
			/// containing element displayed instead.
			/// </summary>
			private bool IsPermanentlyExpandedRoot => IsVirtualRoot || (Parent.IsVirtualRoot && ParentTreeControl != null && !ParentTreeControl.ShowRootExpander);

			public bool IsDefaultExpanded => ParentTreeControl.IsDefaultExpanded;

			/// <summary>
			/// Gets or sets whether this node is expanded.
			/// </summary>
			public bool IsExpanded
			{
				get => (bool)GetValue(IsExpandedProperty);
				set => SetValue(IsExpandedProperty, value);
			}

			/// <summary>
			/// Gets a command that toggles the expansion state of this node.
			/// </summary>
			public ICommand ToggleExpandedCommand => new DelegateCommand(x =>
			{
				// A node can be collapsed whenever it is expanded, except the permanently expanded
				// root, which CoerceIsExpanded keeps open, but it can only be expanded if
				// IsExpandable holds.
				IsExpanded = IsExpandable && !IsExpanded;
			});

			private static void OnItemsSourceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
			{
				var node = (TreeNode)o;
				var newSource = (IEnumerable)e.NewValue;

				if (newSource is null)
				{
					node.ClearItemsSource();
				}
				else
				{
					node.SetItemsSource(newSource);
				}
			}

			private int m_isInCoerceIsExpandedCount = 0;

			private static object CoerceIsExpanded(DependencyObject o, object value)
			{
				var node = (TreeNode)o;

				node.m_isInCoerceIsExpandedCount++;

				try
				{
					bool newIsExpanded = (bool)value;

					if (newIsExpanded && !node.IsExpandable)
					{
						return false;
					}
					else if (!newIsExpanded && node.IsPermanentlyExpandedRoot && node.IsExpandable)
					{
						return true;
					}
					else
					{
						return value;
					}
				}
				finally
				{
					node.m_isInCoerceIsExpandedCount--;
				}
			}

			private static void OnIsExpandedChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
			{
				var node = (TreeNode)o;
				var isExpanded = (bool)e.NewValue;
				var wasExpanded = (bool)e.OldValue;

				// Expansion changes on an uninitialised or hidden node only record state. The rows
				// are produced later, when the node itself is inserted and InsertItems or
				// InsertNodeAndDescendants finds IsExpanded set.
				if (node.IsInitialized && node.IsVisible)
				{
					if (isExpanded)
					{
						node.ExpandInternal();
					}
					else
					{
						node.CollapseInternal();
					}
				}
			}

			private bool IsExpandablePrivate
			{
				get => (bool)GetValue(IsExpandablePrivateProperty);
				set => SetValue(IsExpandablePrivateProperty, value);
			}

			bool IsExpansionVisible => IsVisible && IsExpanded && IsInitialized;

			private static void OnIsExpandablePrivateChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
			{
				var node = (TreeNode)o;
				node.RaisePropertyChanged("IsExpandable");

				if (node.m_isInCoerceIsExpandedCount == 0)
				{
					// Update the IsExpanded private property in case we were in a no-op coercion at the time of change to IsExpandableProperty,
					// as occurs when IsExpandableProperty is set to its cached value while a pending value to IsExpandablePrivateProperty
					// is being processed.
					if (node.IsExpandablePrivate)
					{
						// When a node becomes expandable it takes the control's default expansion;
						// when it stops being expandable it is collapsed.
						node.IsExpanded = node.IsDefaultExpanded;
					} else
					{
						node.IsExpanded = false;
					}
				}
			}

			/// <summary>
			/// Gets or sets whether the underlying child nodes of this node
			/// have ever been realised
			/// </summary>
			public bool AreChildNodesRealised
			{
				get => StateHasFlag(TreeNodeState.AreChildNodesRealised);
				private set => SetFlag(TreeNodeState.AreChildNodesRealised, value);
			}

			private List<TreeNode> m_cachedChildNodes = new List<TreeNode>();

			private TreeNode m_parent;

			public TreeNode Parent
			{
				get => m_parent;
				set
				{
					m_parent = value;

					if (m_parent != null)
					{
						// Depth is parent's depth plus one and is not recomputed for descendants
						// already attached.
						Depth = m_parent.Depth + 1;

						UpdateIsFilterActive();
					}
				}
			}

			/// <summary>
			/// True for the root item not represented in the TreeView.
			/// </summary>
			public bool IsVirtualRoot => Parent == null;

			public int TreeIndex
			{
				get
				{
					if (IsConnected)
					{
						// IndexOf is a linear search of the flat list.
						return ParentTreeControl.InternalItems.IndexOf(this);
					}

					// Bounds check not returned on account that ListView doesn't do any bounds checking
					return -1;
				}
			}

			/// <summary>
			/// Gets or sets whether this node or any of its descendants are explicitly filtered.
			/// </summary>
			public bool IsFilterActive
			{
				get => StateHasFlag(TreeNodeState.IsFilterActive);
				set
				{
					// Start/FinishFiltering add or remove rows, so they must run only on a real
					// transition, never twice in a row.
					if (IsFilterActive != value)
					{
						if (value)
						{
							StartFiltering();
						}
						else
						{
							FinishFiltering();
						}

						UpdateIsExpandable();
					}
				}
			}

			/// <summary>
			/// Gets or sets whether this node should be included when filtering the TreeControl's content.
			/// </summary>
			public bool IsIncludedInFilter
			{
				get => StateHasFlag(TreeNodeState.IsIncludedInFilter);
				set
				{
					// The guard keeps the parent's FilterChildCount balanced, with exactly one
					// increment and one decrement per real change.
					if (IsIncludedInFilter != value)
					{
						SetFlag(TreeNodeState.IsIncludedInFilter, value);

						if (Parent != null)
						{
							if (value)
							{
								// Inclusion bubbles up the ancestor chain. If the parent's count
								// goes from 0 to 1, the parent becomes included in turn and
								// increments its own parent's count, and so on up to the root.
								Parent.OnFilteredChildAdded(this);
							}
							else
							{
								Parent.OnFilteredChildRemoved(this);
							}
						}
					}
				}
			}

			/// <summary>
			/// Gets or sets whether this item appears in the items source belonging to the FilteredItemsSource
			/// semantic of the TreeControl.
			/// </summary>
			public bool IsExplicitlyFiltered
			{
				get => StateHasFlag(TreeNodeState.IsExplicitlyFiltered);
				set
				{
					if (IsExplicitlyFiltered != value)
					{
						SetFlag(TreeNodeState.IsExplicitlyFiltered, value);

						UpdateIsIncludedInFilter();

						// Ancestors are auto-expanded only while filtering is active on this node.
						if (IsFilterActive && IsConnected && ParentTreeControl.AutoExpandFilteredItems)
						{
							// This node appears in the filter, auto-expand all of its ancestors
							// This is done to ensure that parent chains are expanded when adding a new item to an existing
							// filter that requires expansion. Otherwise we'd have to iterate consistently up the parent chain
							// every time we discover a new node that meets the filter criteria.
							TreeControl.EnsureExpanded(this);
						}
					}
				}
			}

			public IEnumerable<TreeNode> DescendantNodes
			{
				get
				{
					// The sequence is built lazily and re-walked on each enumeration. All direct
					// children come before any grandchildren of the first child.
					return m_cachedChildNodes.Concat(m_cachedChildNodes.SelectMany(x => x.DescendantNodes));
				}
			}

			public TreeNode(TreeControl parentTreeControl)
			{
				ParentTreeControl = parentTreeControl;

				// Root node
				Depth = -1;
			}

			private void StartFiltering()
			{
				RemoveFilteredNodes();

				// Do this after removing child nodes, otherwise they won't exist and nothing will be removed
				// (they're distinct from FilteredItemsSource - the child here have been added as a result of
				// the current filter applied)
				SetFlag(TreeNodeState.IsFilterActive, true);

				if (IsConnected && ParentTreeControl.AutoExpandFilteredItems)
				{
					// Failing to do this could result in inconsistent behaviour where the first item visible
					// which we don't want to expand is on the first item, even though the filter has not been applied yet.
					// So we must do this whenever the filter is applied so that the first item filtered has this side-effect applied.
					IsExpanded = true;
				}

				// Setting a child's IsFilterActive runs StartFiltering on it, so activation
				// cascades down through every cached level.
				foreach (var child in m_cachedChildNodes)
				{
					child.UpdateIsFilterActive();
				}
			}

			private void FinishFiltering()
			{
				// Do this before clearing the filter active flag, otherwise our
				// check on whether or not descendant node should be made visible will fail
				// (we test on IsFilterActive)
				InsertFilteredNodes();

				SetFlag(TreeNodeState.IsFilterActive, false);

				// Deactivation cascades the same way as activation, because each child
				// re-evaluates against the now inactive parent.
				foreach (var child in m_cachedChildNodes)
				{
					child.UpdateIsFilterActive();
				}
			}

			private void OnFilteredChildAdded(TreeNode childNode)
			{
				FilterChildCount++;

				// A child that just became included gets its row immediately, but only if this
				// node's children are currently shown.
				if (IsFilterActive && IsExpansionVisible && !childNode.IsVisible)
				{
					// This maps the child's position among the cached siblings to a flat list
					// index, using the next visible sibling as the anchor.
					int index = ConvertCollectionIndexToTreeIndex(m_cachedChildNodes.IndexOf(childNode));

					InsertNodeAndDescendants(index, childNode);
				}
			}

			private void OnFilteredChildRemoved(TreeNode childNode)
			{
				FilterChildCount--;
				if (IsConnected && IsFilterActive && IsExpansionVisible && childNode.IsVisible)
				{
					RemoveNodeAndDescendants(childNode);
				}
			}

			private int ConvertCollectionIndexToTreeIndex(int collectionIndex)
			{
				// Find the next visible item that we need to insert in front of...
				for (int i = collectionIndex; i < m_cachedChildNodes.Count; i++)
				{
					if (m_cachedChildNodes[i].IsVisible)
					{
						return m_cachedChildNodes[i].TreeIndex;
					}
				}

				// No item in front of the new one, insert at the end
				return GetLastVisibleDescendantOrSelf().TreeIndex + 1;
			}

			private void InsertNodeAndDescendants(int index, TreeNode node)
			{
				InsertNode(index, node);

				if (node.IsExpanded)
				{
					node.ExpandInternal();
				}
			}

			/// <summary>
			/// Inserts child nodes that are invisible due to being hidden by the current filter.
			/// </summary>
			/// <remarks>
			/// This is called when a filter has been cleared, and is necessary so that the flat
			/// list of nodes is correct for the current level of expansion
			/// </remarks>
			private void InsertFilteredNodes()
			{
				if (IsExpansionVisible)
				{
					// Going backwards means each later sibling is already visible when an earlier
					// one is inserted, so the sibling right after it serves as the insertion
					// anchor.
					for (int i = m_cachedChildNodes.Count - 1; i >= 0; i--)
					{
						if (!m_cachedChildNodes[i].IsVisible)
						{
							int index = ConvertCollectionIndexToTreeIndex(i);
							
							InsertNodeAndDescendants(index, m_cachedChildNodes[i]);
						}
					}
				}
			}

			/// <summary>
			/// Removes the child nodes that are currently excluded by the filter.
			/// </summary>
			/// <remarks>
			/// This is called when the filter has been activated, and is necessary so that the flat list of
			/// nodes is correct for the current level of expansion
			/// </remarks>
			private void RemoveFilteredNodes()
			{
				if (IsExpansionVisible)
				{
					foreach (TreeNode node in m_cachedChildNodes)
					{
						if (!node.IsIncludedInFilter)
						{
							RemoveNodeAndDescendants(node);
						}
					}
				}
			}

			private void RemoveNodeAndDescendants(TreeNode childNode)
			{
				// The descendants' rows go first, because RemoveChildItems finds its range from
				// the child's own current row.
				childNode.RemoveChildItems();
				if (childNode.IsVisible)
				{
					RemoveNodeAt(childNode.TreeIndex);
				}
			}

			private void UpdateIsExpandable()
			{
				RaisePropertyChanged(nameof(IsExpandable));
			}

			private void UpdateIsFilterActive()
			{
				// Any descendants of a filtered item should be filtered
				// Any explicitly filtered item should have this set
				// Any descendant explictly affects whether we are included in the filter
				if (Parent != null)
				{
					// A child node filters only while its parent filters and a filtered source is
					// set. On top of that, either its item's key excludes descendants by default,
					// or at least one of its children is included. The source is queried with the
					// node key, not the raw item.
					IsFilterActive
						= Parent.IsFilterActive
						&& ParentTreeControl.FilteredItemsSource != null
						&& (ParentTreeControl.FilteredItemsSource.GetFilterDescendantsBehavior(ParentTreeControl.GetTreeNodeKeyFromItem(Item)) == FilterDescendantBehavior.ExcludeDescendantsByDefault
						|| FilterChildCount > 0);
				}
			}

			private void UpdateIsIncludedInFilter()
			{
				IsIncludedInFilter
					= IsVirtualRoot
					|| IsExplicitlyFiltered
					|| FilterChildCount > 0;
			}

			private void RaisePropertyChanged(string propertyName)
			{
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			}

			/// <summary>
			/// Clears the logical children that are currently displayed
			/// in the list of raw items on the host TreeControl.
			/// </summary>
			private void ClearNodes()
			{
				// Make sure our tree nodes realise they're not visible
				foreach (TreeNode child in ParentTreeControl.InternalItems)
				{
					// IsVisible must be cleared before the list is emptied, to keep the rule that
					// IsVisible is true exactly when the node is in InternalItems.
					child.IsVisible = false;
				}
				ParentTreeControl.InternalItems.Clear();
			}

			/// <summary>
			/// With ParentTreeControl null, IsConnected becomes false and TreeIndex returns -1.
			/// </summary>
			public void Disconnect()
			{
				// Disconnect any bindings
				BindingOperations.ClearBinding(this, ItemsSourceProperty);
				BindingOperations.ClearBinding(this, IsExpandedProperty);
				ParentTreeControl = null;
				Parent = null;
			}

			/// <summary>
			/// Insert a node at the specified index. Semantically this this occurs as an immediate
			/// reflection of a tree node reorganisation. Therefore it may be a change to which node
			/// is expanded, or to the underlying tree structure.
			/// </summary>
			/// <param name="index"></param>
			/// <param name="node"></param>
			private void InsertNode(int index, TreeNode node)
			{
				// InsertNode and RemoveNodeAt are the only places that change single rows, and
				// each keeps IsVisible equal to membership in InternalItems.
				node.IsVisible = true;
				ParentTreeControl.InternalItems.Insert(index, node);
			}

			/// <summary>
			/// Removes a node at the specified index. Semantically this this occurs as an immediate
			/// reflection of a tree node reorganisation. Therefore it may be a change to which node
			/// is expanded, or to the underlying tree structure.
			/// </summary>
			/// <param name="index"></param>
			private void RemoveNodeAt(int index)
			{
				((TreeNode)ParentTreeControl.InternalItems[index]).IsVisible = false;
				ParentTreeControl.InternalItems.RemoveAt(index);
			}

			private TreeNode GetLastVisibleDescendantOrSelf()
			{
				var children = m_cachedChildNodes;

				TreeNode lastVisibleChild = children.FindLast(x => x.IsVisible);
				if (lastVisibleChild == null)
				{
					return this;
				}
				else if (lastVisibleChild.IsExpanded)
				{
					return lastVisibleChild.GetLastVisibleDescendantOrSelf();
				}
				else
				{
					return lastVisibleChild;
				}
			}

			/// <summary>
			/// Removes the list of raw items in the TreeControl which are directly or
			/// indirecly owned by this node.
			/// </summary>
			private void RemoveChildItems()
			{
				if (IsConnected)
				{
					if (IsVirtualRoot)
					{
						// The virtual root owns every row, so the whole list is cleared.
						ClearNodes();
					}
					else
					{
						// The rows owned by this node are those in (index, childIndex]. For
						// example, with this node at 3 and its last visible descendant at 7, rows
						// 4..7 are removed.
						int index = ParentTreeControl.InternalItems.IndexOf(this);

						// Get the tree index of the child node with the same ancestor chain, but if the
						// node chain has an expanded node earlier in the hierarchy than this one, the
						// child node may not be the last direct child.

						// e.g. parent [-][+] child
						// child
						// child
						// etc.

						// Here the parent's last visible descendant node will be the child,
						// but rather than 'child', it will be the last child of the collapsed
						// node belonging to the second parent element above labelled child.

						int childIndex = GetLastVisibleDescendantOrSelf().TreeIndex;

						// find and delete visible leaf nodes
						int parentIndex = childIndex;
						bool needsSelect = ParentTreeControl.SelectedItem != null;
						// Selected rows inside the range are deselected before the rows are
						// removed. The loop stops early once nothing is selected.
						while (parentIndex > index && (ParentTreeControl.SelectedItem != null || ParentTreeControl.SelectedItems.Count > 0))
						{
							if (ParentTreeControl.SelectionMode != SelectionMode.Single)
							{
								ParentTreeControl.SelectedItems.Remove(ParentTreeControl.InternalItems[parentIndex]);
							}
							else
							{
								if (ParentTreeControl.SelectedItem == ParentTreeControl.InternalItems[parentIndex])
								{
									ParentTreeControl.SelectedItem = null;
								}
							}

							parentIndex--;
						}

						// If a selection existed and every selected row was inside the collapsed
						// range, selection moves to this node instead of being lost.
						if (needsSelect && ParentTreeControl.SelectedItems.Count == 0)
						{
							if (ParentTreeControl.SelectionMode == SelectionMode.Single)
							{
								ParentTreeControl.SelectedItem = this;
							}
							else
							{
								ParentTreeControl.SelectedItems.Add(this);
							}
						}

						if (IsVisible)
						{
							// Rows are removed from the highest index down, so the indexes still
							// to be removed stay valid.
							for (int i = childIndex; i > index; --i)
							{
								RemoveNodeAt(i);
							}
						}
					}
				}
			}

			private void ClearItemsSource()
			{
				if (m_itemsSourceView != null)
				{
					// Remove tree control items but don't delete child nodes. It's valid to have
					// two parent nodes reference the same tree node if they operate on the same
					// underlying item.
					if (IsExpansionVisible)
					{
						// Rows must be removed while the child nodes are still connected. After
						// SyncChildNodes(null) disconnects them, TreeIndex returns -1 and the row
						// range can no longer be found.
						RemoveChildItems();
					}

					if (IsConnected)
					{
						SyncChildNodes(null);
					}

					m_itemsSourceView = null;
					// This clears the children when the node is not connected and SyncChildNodes
					// was therefore skipped.
					m_cachedChildNodes.Clear();
				}
			}

			private CollectionView m_itemsSourceView;

			private void SetItemsSource(IEnumerable newValue)
			{
				ClearItemsSource();

				// The default view is shared by every consumer of the same source collection.
				m_itemsSourceView = (CollectionView)CollectionViewSource.GetDefaultView(newValue);

				if (IsConnected)
				{
					SyncChildNodes(m_itemsSourceView);
				}

				// Child rows are created only when this node's children are meant to be showing.
				if (IsExpansionVisible)
				{
					InsertChildItems(m_itemsSourceView);
				}
			}

			private void SyncChildNodes(IEnumerable newSource)
			{
				// In the simplest case we can do a direct replace of underlying items, but
				// in more complex cases we need to incrementally update the existing state
				var oldNodes = new HashSet<TreeNode>(m_cachedChildNodes);

				m_cachedChildNodes.Clear();

				if (newSource != null)
				{
					// The loop repeats until one full pass over the source finishes with no change
					// detected. Only the nodes from that pass end up in m_cachedChildNodes.
					while (true)
					{
						using (var newSourceChangeDetector = new EnumerableChangeDetector(newSource))
						{
							foreach (object childItem in newSourceChangeDetector)
							{
								var childNode = ParentTreeControl.GetOrCreateTreeNode(childItem, this);

								m_cachedChildNodes.Add(childNode);
								// Every node created in any pass, including a discarded one, is
								// added here. Nodes that don't survive into the final pass stay in
								// oldNodes and are removed from the logical tree below, so an
								// aborted pass leaves nothing behind.
								oldNodes.Add(childNode);

								if (newSourceChangeDetector.DetectedChange)
								{
									break;
								}
							}

							if (newSourceChangeDetector.DetectedChange)
							{
								// The source changed while iterating, start again
								m_cachedChildNodes.Clear();
								continue;
							}
						}

						break;
					}

					// Remove from old list any nodes that are staying in the new one
					foreach (var childNode in m_cachedChildNodes)
					{
						oldNodes.Remove(childNode);
					}
				}

				// Notify the tree control that the remaining nodes are no longer part of this node's item source
				foreach (var deadChildNode in oldNodes)
				{
					// This disconnects each dead node and all of its cached descendants, and drops
					// them from the logical tree.
					ParentTreeControl.RemoveTreeNode(deadChildNode);
				}
			}

			#region Expanded state management (insert/removing child items to raw items list)

			private void InsertChildItems(IEnumerable childItems)
			{
				int firstChildIndex = 0;
				// Create the nodes
				if (!IsVirtualRoot)
				{
					firstChildIndex = ParentTreeControl.InternalItems.IndexOf(this) + 1;
				}

				InsertItems(firstChildIndex, childItems);
			}

			private void InsertItems(int index, IEnumerable items)
			{
				List<TreeNode> expandedNodes = new List<TreeNode>();

				// Insert the right nodes at this level of the tree
				foreach (var childItem in items)
				{
					var node = ParentTreeControl.GetOrCreateTreeNode(childItem, this);

					// While filtering, a node is still created for every child, but only included
					// ones get a row.
					if (!IsFilterActive || node.IsIncludedInFilter)
					{
						InsertNode(index, node);

						if (node.IsExpanded)
						{
							expandedNodes.Add(node);
						}

						index++;
					}
				}

				// Postpone expansion of nodes until child nodes are in the tree
				// Required by the filter code so that index calculations for filtering apply correctly to the root
				// supertree.
				foreach (var node in expandedNodes)
				{
					node.ExpandInternal();
				}
			}

			private void CollapseInternal()
			{
				RemoveChildItems();
			}

			private void ExpandInternal()
			{
				if (IsExpansionVisible)
				{
					if (AreChildNodesRealised)
					{
						if (m_itemsSourceView != null)
						{
							InsertChildItems(m_itemsSourceView);
						}
					}
					else
					{
						// The first expansion only installs the binding. Its ItemsSource callback
						// then runs SetItemsSource, which inserts the rows because
						// IsExpansionVisible already holds. Later expansions reuse the cached
						// view.
						RealiseChildNodes();
					}
				}
			}

			private void RealiseChildNodes()
			{
				// Create a binding on demand to prevent the expensive generation of the child node structure from us until the
				// node is visible
				var newBinding = new Binding
				{
					Source = Item,
					Path = new PropertyPath(ParentTreeControl.ItemsPath),
				};
				// The binding is installed only on first expansion, so ItemsPath is never read for
				// nodes that are never expanded.
				BindingOperations.SetBinding(this, ItemsSourceProperty, newBinding);

				// Mark our node as being realised
				AreChildNodesRealised = true;
			}

			#endregion

			#region Flags

			private void SetFlag(TreeNodeState flag, bool set)
			{
				if (set)
				{
					m_flags |= flag;
				}
				else
				{
					m_flags &= ~flag;
				}
			}

			private bool StateHasFlag(TreeNodeState flag)
			{
				// Any overlapping bit means the flag is set; all flags are single bits.
				return (m_flags & flag) != 0;
			}

			#endregion

			#region ISupportInitialize implementation

			public void BeginInit()
			{
				// Initialisation is one-shot, and a node cannot be re-initialised.
				if (IsInitializing || IsInitialized)
				{
					throw new InvalidOperationException("Can't call BeginInit multiple times");
				}

				IsInitializing = true;
			}

			public void EndInit()
			{
				if (!IsInitializing)
				{
					throw new InvalidOperationException("Can't call EndInit without BeginInit");
				}
				else if (IsInitialized)
				{
					throw new InvalidOperationException("Can't call EndInit multiple times");
				}

				IsInitializing = false;
				IsInitialized = true;
			}

			private TreeNodeState m_flags;

			/// <summary>
			/// Efficient change detector for IEnumerable types that can provide notifications of change.
			/// </summary>
			public sealed class EnumerableChangeDetector : IDisposable, IEnumerable
			{
				private readonly IList _stableList;
				private INotifyCollectionChanged _changeSource;

				public bool DetectedChange { get => detectedChange; }
				private bool detectedChange;

				private INotifyCollectionChanged ChangeSource
				{
					get => _changeSource;
					set
					{
						if (!ReferenceEquals(_changeSource, value))
						{
							if (_changeSource != null)
							{
								_changeSource.CollectionChanged -= OnCollectionChanged;
							}

							_changeSource = value;

							if (_changeSource != null)
							{
								_changeSource.CollectionChanged += OnCollectionChanged;
							}
						}
					}
				}

				public EnumerableChangeDetector(IEnumerable source)
				{
					// The source is copied into a list before subscribing, and enumeration always
					// runs over that copy. A change to the source mid-iteration therefore cannot
					// invalidate the enumerator; it only sets DetectedChange.
					_stableList = new List<object>(source.Cast<object>());
					ChangeSource = source as INotifyCollectionChanged;
				}

				private void OnCollectionChanged(object sender, EventArgs e)
				{
					detectedChange = true;
					// The first change is enough to make the whole pass stale, so the handler
					// detaches itself and later notifications are ignored.
					ChangeSource = null;
				}

				public System.Collections.IEnumerator GetEnumerator()
				{
					return _stableList.GetEnumerator();
				}

				void IDisposable.Dispose()
				{
					ChangeSource = null;
				}
			}

			#endregion
		}
	}
}
