/*
 * Channel rows for a channels page, each of which exposes its actions as commands and builds its
 * own right-click menu. Each item kind creates its DelegateCommand instances once in its
 * constructor, and each wraps a private handler that discards the command parameter and calls the
 * item method of the same name. Each BuildContextMenu override fills a ContextMenu with labels
 * looked up through Parent.GetString, command bindings and one shared application style. The spare
 * item extends the normal item and appends its own entries after the inherited menu.
 * ChannelsCollection is a virtualized list that asks the page data source for its count and for
 * each item by index.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Reflection;

using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;

// ReSharper disable InconsistentNaming
// ReSharper disable once CheckNamespace
namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// A normal channel, created from the image
	/// </summary>
	public partial class ChannelsDataSourceNormalItem : ChannelsDataSourceItem
	{
		#region Commands

		/// <summary>
		/// Readonly and set only in the constructor, so every binding to a property below sees the
		/// same command instance for the lifetime of the item.
		/// </summary>
		private readonly DelegateCommand m_singleClickCommand;
		private readonly DelegateCommand m_saveAsSpareCommand;
		private readonly DelegateCommand m_loadToRasterSelectionCommand;
		private readonly DelegateCommand m_addToRasterSelectionCommand;
		private readonly DelegateCommand m_subtractFromRasterSelectionCommand;
		private readonly DelegateCommand m_intersectWithRasterSelectionCommand;

		/// <summary>
		/// The parent and index go straight to the base item; the constructor then creates the six
		/// commands, each bound to one handler in this class.
		/// </summary>
		public ChannelsDataSourceNormalItem(ChannelsPageDataSource parent, int index)
			:
			base(parent, index)
		{
			m_singleClickCommand = new DelegateCommand(OnSingleClick);
			m_saveAsSpareCommand = new DelegateCommand(OnSaveAsSpare);
			m_loadToRasterSelectionCommand = new DelegateCommand(OnLoadToRasterSelection);
			m_addToRasterSelectionCommand = new DelegateCommand(OnAddToRasterSelection);
			m_subtractFromRasterSelectionCommand = new DelegateCommand(OnSubtractFromRasterSelection);
			m_intersectWithRasterSelectionCommand = new DelegateCommand(OnIntersectWithRasterSelection);
		}

		public virtual DelegateCommand SaveAsSpareCommand
		{
			get { return m_saveAsSpareCommand; }
		}

		public virtual DelegateCommand LoadToRasterSelectionCommand
		{
			get { return m_loadToRasterSelectionCommand; }
		}

		public virtual DelegateCommand AddToRasterSelectionCommand
		{
			get { return m_addToRasterSelectionCommand; }
		}

		public virtual DelegateCommand SubtractFromRasterSelectionCommand
		{
			get { return m_subtractFromRasterSelectionCommand; }
		}

		public virtual DelegateCommand IntersectWithRasterSelectionCommand
		{
			get { return m_intersectWithRasterSelectionCommand; }
		}

		public virtual DelegateCommand SingleClickCommand
		{
			get { return m_singleClickCommand; }
		}

		#endregion

		#region Context menu

		/// <summary>
		/// Menu layout: the visibility and editability toggles, a separator, the four ways of
		/// combining this channel with the pixel selection (load, add, subtract, intersect),
		/// another separator, then "create spare channel".
		/// </summary>
		protected override void BuildContextMenu(ContextMenu contextMenu)
		{
			// FindResource throws if the key is missing, and the "as" cast yields null if the
			// resource is not a Style.
			Style contextMenuItemStyle = Application.Current.FindResource("ContextMenuItemStyle") as Style;

			// The visible and editable toggles use commands owned by Parent, so one command serves
			// every item rather than one per item.
			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageToggleVisible"),
			                       Parent.VisibleCommand, contextMenuItemStyle);
			                       
			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageToggleEditable"),
			                       Parent.EditableCommand, contextMenuItemStyle);

			this.CreateMenuSeparator(contextMenu);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageLoadToPixelSelection"),
			                       this.LoadToRasterSelectionCommand, contextMenuItemStyle);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageAddToPixelSelection"),
			                       this.AddToRasterSelectionCommand, contextMenuItemStyle);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageSubtractFromPixelSelection"),
			                       this.SubtractFromRasterSelectionCommand, contextMenuItemStyle);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageIntersectWithPixelSelection"),
			                       this.IntersectWithRasterSelectionCommand, contextMenuItemStyle);

			this.CreateMenuSeparator(contextMenu);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageCreateSpareChannel"),
			                       this.SaveAsSpareCommand, contextMenuItemStyle);
		}

		#endregion

		#region Command handlers

		/// <summary>
		/// Each handler ignores its parameter and forwards to the item method with the matching
		/// name, so a value passed through CommandParameter has no effect.
		/// </summary>
		private void OnSaveAsSpare(object parameter)
		{
			this.SaveAsSpare();
		}

		private void OnLoadToRasterSelection(object parameter)
		{
			this.LoadToRasterSelection();
		}

		private void OnAddToRasterSelection(object parameter)
		{
			this.AddToRasterSelection();
		}

		private void OnSubtractFromRasterSelection(object parameter)
		{
			this.SubtractFromRasterSelection();
		}

		private void OnIntersectWithRasterSelection(object parameter)
		{
			this.IntersectWithRasterSelection();
		}

		/// <summary>
		/// A single click selects this item through SelectItem.
		/// </summary>
		private void OnSingleClick(object parameter)
		{
			this.SelectItem();
		}

		#endregion
	}

	/// <summary>
	/// A selection channel from a vector selection
	/// </summary>
	public partial class ChannelsDataSourceSelectionItem : ChannelsDataSourceItem
	{
		#region Commands

		/// <summary>
		/// These four commands are the only ones this item creates; its menu binds all four.
		/// </summary>
		private readonly DelegateCommand m_saveAsSpareCommand;
		private readonly DelegateCommand m_clearCommand;
		private readonly DelegateCommand m_fillCommand;
		private readonly DelegateCommand m_createGreyCommand;

		/// <summary>
		/// Creates the clear, fill, grey and save-as-spare commands once, in the same way as the
		/// normal item.
		/// </summary>
		public ChannelsDataSourceSelectionItem(ChannelsPageDataSource parent, int index)
			:
			base(parent, index)
		{
			m_saveAsSpareCommand = new DelegateCommand(OnSaveAsSpare);
			m_clearCommand = new DelegateCommand(OnClear);
			m_fillCommand = new DelegateCommand(OnFill);
			m_createGreyCommand = new DelegateCommand(OnCreateGrey);
		}

		/// <summary>
		/// Save current state a a spare channel
		/// </summary>
		public virtual DelegateCommand SaveAsSpareCommand
		{
			get { return m_saveAsSpareCommand; }
		}

		/// <summary>
		/// Clear selection channel
		/// </summary>
		public virtual DelegateCommand ClearCommand
		{
			get { return m_clearCommand; }
		}

		/// <summary>
		/// Fill selection channel completely
		/// </summary>
		public virtual DelegateCommand FillCommand
		{
			get { return m_fillCommand; }
		}

		/// <summary>
		/// Create a gray channel from the current selection channel
		/// </summary>
		public virtual DelegateCommand CreateGreyCommand
		{
			get { return m_createGreyCommand; }
		}

		#endregion

		#region Context menu

		/// <summary>
		/// Clear, fill and create-greyscale come first, then a separator, then "create spare
		/// channel".
		/// </summary>
		protected override void BuildContextMenu(ContextMenu contextMenu)
		{
			Style contextMenuItemStyle = Application.Current.FindResource("ContextMenuItemStyle") as Style;

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageClear"),
			                       this.ClearCommand, contextMenuItemStyle);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageFill"),
			                       this.FillCommand, contextMenuItemStyle);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageCreateGreyscaleLayer"),
			                       this.CreateGreyCommand, contextMenuItemStyle);

			this.CreateMenuSeparator(contextMenu);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageCreateSpareChannel"),
			                       this.SaveAsSpareCommand, contextMenuItemStyle);
		}

		#endregion

		#region Command handlers

		/// <summary>
		/// Like the other kinds, these handlers discard the command parameter.
		/// </summary>
		private void OnSaveAsSpare(object parameter)
		{
			this.SaveAsSpare();
		}

		private void OnClear(object parameter)
		{
			this.Clear();
		}

		private void OnFill(object parameter)
		{
			this.Fill();
		}

		private void OnCreateGrey(object parameter)
		{
			this.CreateGrey();
		}

		#endregion
	}

	/// <summary>
	/// A raster selection channel, which indicates the pixel selection
	/// </summary>
	public partial class ChannelsDataSourceRasterSelectionItem : ChannelsDataSourceItem
	{
		#region Commands

		private readonly DelegateCommand m_saveAsSpareCommand;
		private readonly DelegateCommand m_selectAllCommand;
		private readonly DelegateCommand m_deselectCommand;

		/// <summary>
		/// Only select-all, deselect and save-as-spare are created here.
		/// </summary>
		public ChannelsDataSourceRasterSelectionItem(ChannelsPageDataSource parent, int index)
			:
			base(parent, index)
		{
			m_saveAsSpareCommand = new DelegateCommand(OnSaveAsSpare);
			m_selectAllCommand = new DelegateCommand(OnSelectAll);
			m_deselectCommand = new DelegateCommand(OnDeselect);
		}

		/// <summary>
		/// Select all
		/// </summary>
		public virtual DelegateCommand SelectAllCommand
		{
			get { return m_selectAllCommand; }
		}

		/// <summary>
		/// Deselect all
		/// </summary>
		public virtual DelegateCommand DeselectCommand
		{
			get { return m_deselectCommand; }
		}

		/// <summary>
		/// Save current state as a spare channel
		/// </summary>
		public virtual DelegateCommand SaveAsSpareCommand
		{
			get { return m_saveAsSpareCommand; }
		}

		#endregion

		#region Context menu

		/// <summary>
		/// The menu mixes the commands this class creates with InvertCommand and QuickMaskCommand,
		/// which it does not create itself. The order is invert, select all, deselect, toggle quick
		/// mask, a separator, then "create spare channel".
		/// </summary>
		protected override void BuildContextMenu(ContextMenu contextMenu)
		{
			Style contextMenuItemStyle = Application.Current.FindResource("ContextMenuItemStyle") as Style;

			// InvertCommand is bound from the item rather than from Parent.
			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageInvert"),
			                       this.InvertCommand, contextMenuItemStyle);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageSelectAll"),
			                       this.SelectAllCommand, contextMenuItemStyle);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageDeselect"),
			                       this.DeselectCommand, contextMenuItemStyle);

			// QuickMaskCommand is also read from the item rather than from Parent.
			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageToggleQuickMask"),
			                       this.QuickMaskCommand, contextMenuItemStyle);

			this.CreateMenuSeparator(contextMenu);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageCreateSpareChannel"),
			                       this.SaveAsSpareCommand, contextMenuItemStyle);
		}
	
		#endregion

		#region Command handlers

		private void OnSaveAsSpare(object parameter)
		{
			this.SaveAsSpare();
		}

		private void OnSelectAll(object parameter)
		{
			this.SelectAll();
		}

		private void OnDeselect(object parameter)
		{
			this.Deselect();
		}

		#endregion
	}

	/// <summary>
	/// A spare channel
	/// </summary>
	public partial class ChannelsDataSourceSpareItem : ChannelsDataSourceNormalItem
	{
		#region Commands

		/// <summary>
		/// Rename, delete and duplicate are added on top of the six commands inherited from the
		/// normal item.
		/// </summary>
		private readonly DelegateCommand m_renameCommand;
		private readonly DelegateCommand m_deleteCommand;
		private readonly DelegateCommand m_duplicateCommand;

		/// <summary>
		/// The base constructor runs first and creates the six inherited commands. This constructor
		/// then adds three more, so a spare item holds nine commands in all.
		/// </summary>
		public ChannelsDataSourceSpareItem(ChannelsPageDataSource parent, int index)
			:
			base(parent, index)
		{
			m_renameCommand = new DelegateCommand(OnRename);
			m_deleteCommand = new DelegateCommand(OnDelete);
			m_duplicateCommand = new DelegateCommand(OnDuplicate);
		}

		public virtual DelegateCommand RenameCommand
		{
			get { return m_renameCommand; }
		}

		public virtual DelegateCommand DeleteCommand
		{
			get { return m_deleteCommand; }
		}

		public virtual DelegateCommand DuplicateCommand
		{
			get { return m_duplicateCommand; }
		}

		#endregion

		#region Context menu

		/// <summary>
		/// The menu is the full normal-item menu followed by a separator and the rename, delete and
		/// duplicate entries.
		/// </summary>
		protected override void BuildContextMenu(ContextMenu contextMenu)
		{
			// This must run before the appends below so that the inherited entries stay at the
			// top.
			base.BuildContextMenu(contextMenu);

			// The style is looked up again here because the base method keeps its copy in a local
			// variable.
			Style contextMenuItemStyle = Application.Current.FindResource("ContextMenuItemStyle") as Style;

			this.CreateMenuSeparator(contextMenu);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageRename"),
			                       this.RenameCommand, contextMenuItemStyle);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageDelete"),
			                       this.DeleteCommand, contextMenuItemStyle);

			this.CreateMenuCommand(contextMenu, Parent.GetString("ChannelsPageDuplicate"),
			                       this.DuplicateCommand, contextMenuItemStyle);
		}

		#endregion
	}

	/// <summary>
	/// A separator between regular and spare channels
	/// </summary>
	public class ChannelsDataSourceSeparatorItem : ChannelsDataSourceItemBase
	{
		/// <summary>
		/// Passes -1 as the index instead of a position, and it has no commands or context menu of
		/// its own.
		/// </summary>
		public ChannelsDataSourceSeparatorItem(ChannelsPageDataSource parent)
			:
			base(parent, -1)
		{
		}
	}

	/// <summary>
	/// A virtualized collection of channels
	/// </summary>
	[DefaultMember("Item")]
	public class ChannelsCollection : VirtualizedCollection<ChannelsDataSourceItemBase>
	{
		#region Member variables

		/// <summary>
		/// Set once in the constructor; the count and every item come from this data source.
		/// </summary>
		private ChannelsPageDataSource m_ds;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelsCollection"/> class.
		/// </summary>
		public ChannelsCollection(ChannelsPageDataSource ds)
		{
			m_ds = ds;
		}

		/// <summary>
		/// Called by the virtualized base to build the item at the given index, and the page data
		/// source decides which item kind to return.
		/// </summary>
		protected override ChannelsDataSourceItemBase CreateItem(int index)
		{
			ChannelsDataSourceItemBase ret = m_ds.CreateItem(index);

			// GC.KeepAlive keeps this collection reachable until after the call into the data
			// source has returned.
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Gets the count from the data source on each call instead of caching it, with the same
		/// keep-alive pattern as CreateItem.
		/// </summary>
		protected override int GetCount()
		{
			int ret = m_ds.GetItemCount();
			GC.KeepAlive(this);
			return ret;
		}
	}
}
