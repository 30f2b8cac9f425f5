using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows; 
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Windows.UI.Controls.ListBox.Data;
using System.Collections.Concurrent;

namespace Velmelia.Windows.UI.Controls.ListBox
{
  /// <summary>
  /// ListBoxSelectionManager manages selection state for the ListBox, including
  /// anchoring information for range selection.  It also maintains the set of
  /// selected DataItems that are shared with data virtualization.
  /// Retrieval of the selected items (ListBox.SelectedItems) is implemented 
  /// using a DataSourceEnumerator.
  /// 
  /// Special attention must be payed to the followings:
  /// 
  /// 1. In SelectionMode.Extended, clicking on any unselected item (without Ctrl or Shift)
  ///    should select just that item, even if another item is in selection.
  /// 
  ///    Normally this means when a previously-unselected item is selected as
  ///    the result of a MouseDownEvent we should unselect all other selected
  ///    items and select just that item.
  ///    
  ///    Selecting just that item means:
  ///      1. Setting the selection to just that Item
  ///      2. Updating item's IsSelected.
  ///    
  ///    However, if the selection action was started on a previously selected
  ///    item (i.e. it's a potential drag operation), we must defer the update
  ///    of the selection until we get the MouseUpEvent.  If the mouse is
  ///    dragged before being mouse-upped, we should NOT jump on selecting that
  ///    item only.
  ///        
  /// 2. Ctrl selection extension merges the newly extended range into selection, 
  ///    while the existing selection stays the same, 
  ///    For example: 
  ///    1. Plain select items A and Z - "A" and "Z" are selected. 
  ///    2. Then, Ctrl+Shift select B to Y - All A-Z will be selected. 
  ///    3. Ctrl+Click D - "D" is inverted - "B" to "C" and "E" to "Y" are still selected; D is unselected. 
  /// 
  ///    The big difference between plain selection extension and Ctrl selection 
  ///    extension is plain extensions clear the current selection, while Ctrl 
  ///    extension preserves it.  For example, "A, C" are selected, the newly 
  ///    extended range is "B" to "D", the resulting selection is "A" to "D", 
  ///    assuming Ctrl+Shift.
  /// 
  /// </summary>
  /// <nickname>ListBoxSelectionManager</nickname>
  public class ListBoxSelectionManager
  {
    #region Public Enums and Classes

    public enum SelectionAction
    {
      MouseDown = 0,
      MouseUp   = 1,
      Keyboard  = 2,
      Navigation= 3,
      Code      = 4,
    };

    public enum SelectionType
    {
      Selection    = 0,
      Unselection  = 1,
    };

    public class Selection : DataSourceProvider
    {
      #region Members

      private ListBox _parentListBox;

      public bool IsSingle
      {
        // True exactly when the selection holds one item; an empty selection is not single.
        get { return _selection.Count == 1; }
      }

      public DataItem Start
      {
        // Throws on an empty selection; callers must check Count first. Start is the first
        // element, which Insert writes at position 0.
        get { return _selection[0]; }
        set { Insert(value); }
      }

      public DataItem End
      {
        // Like Start, this throws when the selection is empty.
        get { return _selection[_selection.Count - 1]; }
        set { _selection.Add(value); }
      }

      public ObservableCollection<DataItem> InnerCollection
      {
        get { return _selection; }
      }

      public int Count
      {
        get { return InnerCollection.Count; }
      }

	    public override bool CanGetCount
	    {
        get { return true; }
	    }
      #endregion //Members

      #region ctor
      private ObservableCollection<DataItem> _selection = new ObservableCollection<DataItem>();

      public Selection( ListBox parentListBox )
      {
        _parentListBox = parentListBox;
      }

      /// <summary>
      /// Copy constructor
      /// </summary>
      /// <param name="other"></param>
      public Selection( Selection other )
      {
        foreach ( DataItem dataItem in other.InnerCollection )
          _selection.Add( dataItem );
      }
      #endregion //ctor

      #region Methods

      /// <summary>
      /// When an item is removed from the data set, the item indices in the selection need to be updated.
      /// This function will update DataItems' indices (of "this") that are greater that the specified DataItem's
      /// index. It is only the indices that are updated; items are not removed from the selection.
      /// </summary>
      public void UpdateIndices( DataItem itemFrom, int delta, bool forward )
      {
        //  Update the selection
        if ( forward == true )
        {
          for ( int i = 0; i < _selection.Count; i++ )
          {
            DataItem dException = _selection[ i ];
            // Only items strictly after itemFrom are shifted, so itemFrom keeps its index. For
            // example, with itemFrom at 4 and delta 2, an item at 7 becomes 9.
            if ( dException.Index > itemFrom.Index )
            {
              // A new DataItem is stored rather than changing the index in place, so the
              // collection raises a replace notification for each shifted slot.
              _selection[ i ] = new DataItem( dException.Index + delta, dException.Data, dException.IsLoaded );
            }
          }
        }
        else
        {
          //  Remove DataItems
          List<DataItem> itemsToUpdate = _selection.Where( x => x.Index <= itemFrom.Index || x.Index > itemFrom.Index + delta ).ToList();
          // Clear followed by re-adding raises a reset and then one add per kept item; kept items
          // also come back as new DataItem instances.
          _selection.Clear();

          //  Reload items
          itemsToUpdate.ForEach( x =>
            {
              if ( x.Index > itemFrom.Index + delta )
                _selection.Add( new DataItem( x.Index - delta, x.Data, x.IsLoaded ) );
              else
                _selection.Add( new DataItem( x.Index, x.Data, x.IsLoaded ) );
            } );
        }
      }

      public void Insert( DataItem dataItem )
      {
        _selection.Insert( 0, dataItem );
      }

      public void Add( DataItem dataItem )
      {
        _selection.Add( dataItem );
      }

      public void Remove( DataItem dataItem )
      {
        InnerCollection.Remove( dataItem );
      }

      public void Clear()
      {
        InnerCollection.Clear();
      }

      public bool Contains( DataItem dataItem )
      {
        return InnerCollection.Contains( dataItem );
      }


      public override long GetCount()
      {
        return _selection.Count;
      }

      public override object Fetch( long index )
      {
        // index is a position in the selection (0 to GetCount() - 1), not a data index; outside
        // it gives null.
        return ( index >= 0 && index < _selection.Count ) ? _selection[ (int)index ] : null;
      }


      #endregion //Methods
    } //end of class ListBoxSelectionManager.Selection

    /// <summary>
    /// When a selection is updated, it uses a combination of Mouse and keyboard
    /// information to tell the ListBoxSelectionManager how to update the items.
    /// In addition to just extending it, we need to handle whether the selection
    /// is being extended, replaced, or complemented (ctrl key selection). This
    /// means we needed a way to remember the 'root' of the selection, which is
    /// what the anchor is for. In using the anchor we also translate the 
    /// location of the root as an absolute index rather than a possibly paritial
    /// position index.
    /// </summary>
    public class Anchor
    {
      private DataItem _dataItem;
      private SelectionType _selectionType;

      internal Anchor() { }
      public void Set( DataItem dataItem, SelectionType selectionType )
      {
        // The anchor never holds a null item through Set; Clear is the only way to unset it.
        if ( dataItem == null )
          throw new ArgumentNullException( "dataItem" );
        _dataItem = dataItem;
        _selectionType = selectionType;
      }
      /// <summary>
      /// This overload keeps the stored item and only changes the type. It is used so a Shift range
      /// restarts from the same root after the selection is cleared.
      /// </summary>
      public void Set( SelectionType selectionType )
      {
        _selectionType = selectionType;
      }

      public void Clear()
      {
        // The type is kept but cannot be read until the anchor is set again.
        _dataItem = null;
      }
      public bool IsSet
      {
        get
        {
          return _dataItem != null;
        }
      }
      public DataItem DataItem
      {
        get
        {
          // Reading the item or the type of an unset anchor throws, so callers check IsSet first.
          if ( !IsSet )
            throw new InvalidOperationException();
          return _dataItem;
        }
      }
      public SelectionType Type
      {
        get
        {
          if ( !IsSet )
            throw new InvalidOperationException();
          return _selectionType;
        }
      }
    }
    #endregion //Public Enums and Classes

    #region Members
    private ListBox _parentListBox;
    private readonly Anchor _startAnchor = new Anchor();
    /// <summary>
    /// Counts nested DeferNotifySelectionChanged scopes; IsUpdatingSelection is true while at least
    /// one scope is open.
    /// </summary>
    private int _inhibitSelectionChangedCount = 0;
    private SelectionMode _selectionMode;
    /// <summary>
    /// Item pressed on while already selected. The change waits for the matching MouseUp, so
    /// dragging a selection does not collapse it first.
    /// </summary>
    private ListBoxItem _updateSelectionOnNextMouseUp;

    private Anchor StartAnchor
    {
      get
      {
        return _startAnchor;
      }
    }
    public SelectionMode SelectionMode
    {
      get { return _selectionMode; }
      set
      {
        if ( _selectionMode != value )
        {
          _selectionMode = value;
          OnSelectionModeChanged();
        }
      }
    }
    internal bool IsUpdatingSelection
    {
      get { return _inhibitSelectionChangedCount > 0; }
    }
    #endregion //Members

    #region Events

    internal event EventHandler SelectionChanged;
    internal event EventHandler UpdateSelectionProperties;
    #endregion //Events

    #region ctor
    public ListBoxSelectionManager( ListBox parentListBox )
    {
      _parentListBox = parentListBox;
    }
    #endregion //ctor

    #region Methods

    private void OnSelectionModeChanged()
    {
      // Changing the mode always drops the current selection, because the old selection may not be
      // valid in the new mode.
      using ( DeferNotifySelectionChanged() )
        UnselectAll( true );
    }

    /// <summary>
    /// Updates the selection based on the passed in list
    /// Used during disconnect and reconnect to synchronize the behavior for all selection modes - 
    /// we need to recreate the selected objects based on the last saved indices instead of relying on saved data objects.
    /// </summary>
    public void UpdateSelection( List<int> list )
    {
      DoIndexSelection( list );
    }

    /// <summary>
    /// Updates the selection based on the selection mode and the "action" - see
    /// SelectionAction for more information.  The criteria for updating the selection
    /// are substantially different for each selection mode.
    /// </summary>
    /// <param name="item"></param>
    /// <param name="action"></param>
    public void UpdateSelection( ListBoxItem item, SelectionAction action )
    {
      using ( DeferNotifySelectionChanged() )
      {
        switch ( SelectionMode )
        {
          case SelectionMode.Single:
            UpdateSingleSelection( item, action );
            break;

          case SelectionMode.Multiple:
            UpdateMultipleSelection( item, action );
            break;

          case SelectionMode.Extended:
            UpdateExtendedSelection( item, action );
            break;

          default:
            throw new ArgumentException( "Unknown SelectionMode" );
        }
      }
    }



    /// <summary>
    /// Public entry point that ignores the mode and action and always leaves only this item
    /// selected.
    /// </summary>
    public void UpdateSingleSelection( ListBoxItem item )
    {
      using ( DeferNotifySelectionChanged() )
        SelectJustThisItem( item );
    }
    public void UpdateMultipleSelection( ListBoxItem item, SelectionAction action )
    {
      switch ( action )
      {
        case SelectionAction.MouseDown:

          if ( item != null && item.IsSelectable)
          {
            //  If the item is in the selection, a MouseUp will toggle the selection
            if ( item.IsSelected == true )
            {
              // The toggle waits for MouseUp, so pressing on a selected item to start a drag does
              // not unselect it.
              _updateSelectionOnNextMouseUp = item;
            }
            else
            {
              // Multiple mode adds the item without clearing others.
              SelectJustThisItem( item, false );
            }
          }
          break;

        case SelectionAction.MouseUp:

          // Toggles only if MouseUp lands on the same container that was pressed. The pending item
          // is cleared either way.
          if ( item == _updateSelectionOnNextMouseUp )
          {
            if ( item != null && item.IsSelectable )
              ToggleItemSelection( item );
          }
          _updateSelectionOnNextMouseUp = null;
          break;

        case SelectionAction.Keyboard:
        case SelectionAction.Code:
          if ( item != null && item.IsSelectable )
            ToggleItemSelection( item );
          break;

        case SelectionAction.Navigation:
          // Navigation never changes the selection in Multiple mode.
          return;
      }
    }

    public void UpdateExtendedSelection( ListBoxItem item, SelectionAction action )
    {
      switch ( action )
      {
        case SelectionAction.MouseDown:
          UpdateExtendedSelectionForMouseDown( item );
          break;

        case SelectionAction.MouseUp:
          UpdateExtendedSelectionForMouseUp( item );
          break;

        case SelectionAction.Keyboard:
          UpdateExtendedSelectionForKeyboard( item );
          break;

        case SelectionAction.Code:
          UpdateExtendedSelectionForCode( item );
          break;

        case SelectionAction.Navigation:
          UpdateExtendedSelectionForNavigation( item );
          break;
      }
    }

    private void UpdateExtendedSelectionForMouseDown( ListBoxItem item )
    {
      bool useCtrl = ( ( Keyboard.Modifiers & ModifierKeys.Control ) == ModifierKeys.Control );
      bool useShift = ( ( Keyboard.Modifiers & ModifierKeys.Shift ) == ModifierKeys.Shift );
      if ( useCtrl )
      {
        if ( useShift )
        {
          // Ctrl+Shift extends from the anchor without clearing, so the range merges into the
          // existing selection.
          DoRangeSelection( item );
        }
        else
        {
          if ( item != null && item.IsSelectable )
          {
            // plain click CtrlButton+Click
            if ( item.IsSelected == true )
            {
              // The anchor is recorded now, but the toggle waits for MouseUp.
              StartAnchor.Set( item.DataItem, SelectionType.Unselection );
              // update the selection on the next mouse up
              // to allow for drag/drop of item in the selection
              _updateSelectionOnNextMouseUp = item;
            }
            else
            {
              StartAnchor.Set( item.DataItem, SelectionType.Selection );
              SelectJustThisItem( item, false );
            }
          }
          else
          {
            // CtrlButton+click on an empty row
            // the current selection should remain untouched
            StartAnchor.Clear();
          }
        }
      }
      else
      {
        if ( useShift )
        {
          // A blank area, like an unselectable item, leaves the selection as it is.
          if ( item != null && item.IsSelectable )
          {
            // extend selection to current item
            UnselectAll( false );
            // Keeps the previous anchor item, so consecutive Shift+clicks pivot on the same root.
            StartAnchor.Set( SelectionType.Selection );
            DoRangeSelection( item );
          }
        }
        else
        {
          if ( item != null && item.IsSelectable )
          {
            // plain selection
            if ( item.IsSelected == true )
            {
              StartAnchor.Set( item.DataItem, SelectionType.Unselection );
              // update the selection on the next mouse up
              // to allow for drag/drop of item in the selection
              _updateSelectionOnNextMouseUp = item;
            }
            else
            {
              StartAnchor.Set( item.DataItem, SelectionType.Selection );
              SelectJustThisItem( item );
            }
          }
          else
          {
            // blank area, deselect all
            StartAnchor.Clear();
            UnselectAll();
          }
        }
      }
    }

    private void UpdateExtendedSelectionForMouseUp( ListBoxItem container )
    {
      // Acts only when MouseUp ends on the container recorded at MouseDown. Otherwise a drag
      // happened and the selection stays as it was.
      if ( _updateSelectionOnNextMouseUp == container && container != null && container.IsSelectable )
      {
        bool useCtrl = ( ( Keyboard.Modifiers & ModifierKeys.Control ) == ModifierKeys.Control );
        bool useShift = ( ( Keyboard.Modifiers & ModifierKeys.Shift ) == ModifierKeys.Shift );

        if ( useCtrl )
        {
          if ( useShift )
          {
            DoRangeSelection( container );
          }
          else
          {
            ToggleItemSelection( container );
          }
        }
        else
        {
          // A plain click on an already selected item now collapses the selection to that item.
          SelectJustThisItem( container );
        }
      }
      _updateSelectionOnNextMouseUp = null;
    }

    private void UpdateExtendedSelectionForKeyboard( ListBoxItem container )
    {
      // to mimic the delayed behaviour of a mouse down then mouse up on the mouse select.
      _updateSelectionOnNextMouseUp = container;

      bool useCtrl = ( ( Keyboard.Modifiers & ModifierKeys.Control ) == ModifierKeys.Control );
      bool useShift = ( ( Keyboard.Modifiers & ModifierKeys.Shift ) == ModifierKeys.Shift );

      if ( useShift == false )
      {
        if ( container != null && container.IsSelectable )
        {
          ToggleItemSelection( container );
          // Read after the toggle, so the anchor type records the inverse of the item's new state.
          StartAnchor.Set( container.DataItem, GetSelectionType( !container.IsSelected ) );
        }
      }
      else
      {
        if ( useCtrl )
        {
          DoRangeSelection( container );
        }
        else
        {
          // Like the mouse path, no container leaves the selection as it is.
          if ( container != null && container.IsSelectable == true )
          {
            UnselectAll( false );
            StartAnchor.Set( SelectionType.Selection );
            DoRangeSelection( container );
          }
        }
      }
    }

    //Navigation handled mouse wheel and keyboard
    private void UpdateExtendedSelectionForNavigation( ListBoxItem container )
    {
      bool useCtrl = ( ( Keyboard.Modifiers & ModifierKeys.Control ) == ModifierKeys.Control );
      bool useShift = ( ( Keyboard.Modifiers & ModifierKeys.Shift ) == ModifierKeys.Shift );

      if ( useCtrl )
      {
        if ( useShift )
        {
          DoRangeSelection( container );
        }
        else
        {
          Key key = _parentListBox.Panel.LastNavigationKey;
          // With Ctrl held, only paging and Home/End keys move the selection. Arrow keys with Ctrl
          // move focus only.
          if ( key == Key.Prior ||
                key == Key.Next ||
                key == Key.End ||
                key == Key.Home )
          {
            if ( container != null && container.IsSelectable )
            {
              // The previous selection is not cleared here. Ctrl+paging adds the landing item and
              // re-types the anchor without moving it.
              SelectJustThisItem( container, false );
              StartAnchor.Set( SelectionType.Selection );
            }
            else
            {
              UnselectAll();
            }
          }
        }
      }
      else
      {
        if ( useShift )
        {
          // Shift navigation without a container leaves the selection as it is.
          if ( container != null && container.IsSelectable == true )
          {
            UnselectAll( false );
            StartAnchor.Set( SelectionType.Selection );
            DoRangeSelection( container );
          }
        }
        else
        {
          if ( container != null && container.IsSelectable )
          {
            StartAnchor.Set( container.DataItem, SelectionType.Selection );
            SelectJustThisItem( container );
          }
          else
          {
            StartAnchor.Clear();
            UnselectAll();
          }
        }
      }
    }

    private void UpdateExtendedSelectionForCode( ListBoxItem container )
    {
      // Setting selection from code always toggles, and it leaves the anchor unchanged.
      if ( container != null && container.IsSelectable )
      {
        ToggleItemSelection( container );
      }
    }

    private void UpdateSingleSelection( ListBoxItem item, SelectionAction action )
    {
      // mouse up doesn't have any effect for single selection and multiple selection
      if ( action == SelectionAction.MouseUp )
      {
        return;
      }

      bool update = false;
      bool useCtrl = ( ( Keyboard.Modifiers & ModifierKeys.Control ) == ModifierKeys.Control );

      if ( action == SelectionAction.Navigation )
      {
        if ( !useCtrl )
        {
          update = true;
        }
        else
        {
          Key key = _parentListBox.Panel.LastNavigationKey;
          if ( key == Key.Prior ||
                key == Key.Next ||
                key == Key.End ||
                key == Key.Home )
          {
            update = true;
          }
        }
      }
      else if ( action != SelectionAction.MouseUp )
      {
        update = true;
      }

      if ( !update )
        return;



      if ( item != null && item.IsSelectable )
      {
        // update selection when the ctrl button is not used (except for SelectionAction.Code)
        // or when the item is not selected yet
        if ( ( !useCtrl && action != SelectionAction.Code ) || !item.IsSelected )
        {
          // Deselect any previous item
          SelectJustThisItem( item );
          return;
        }
      }

      // blank area or a selected item
      UnselectAll();
    }

    private void ToggleItemSelection( ListBoxItem item )
    {
      Selection selection = _parentListBox.Selection;
      // The item is found by DataItem equality, so this works even after the container was
      // recycled for the same data.
      if ( selection.InnerCollection.Contains( item.DataItem ) )
      {
        selection.Remove( item.DataItem );
      }
      else
      {
        selection.Add( item.DataItem );
      }

      // This flips the visual state independently of the collection, so it assumes IsSelected and
      // membership already agree.
      item.SetIsSelectedInternal( !item.IsSelected );
      RaiseUpdateSelectionProperties();
      RaiseSelectionChanged();
    }

    private void SelectJustThisItem( ListBoxItem item )
    {
      SelectJustThisItem( item, true );
    }

    private void SelectJustThisItem( ListBoxItem item, bool unselect )
    {
      Selection selection = _parentListBox.Selection;
      if ( unselect )
        UnselectAll( false );
      // An item already in the selection (kept when unselect is false) is not added twice.
      if ( !selection.Contains( item.DataItem ) )
        selection.Add( item.DataItem );
      // Unreachable as a guard, because item.DataItem above already threw on a null item.
      if ( item != null )
        item.SetIsSelectedInternal( true );
      RaiseSelectionChanged();
    }

    private void UnselectAll()
    {
      UnselectAll( true );
    }

    /// <summary>
    /// UnselectAll - unselect all items
    /// </summary>
    /// <param name="sendNotify"> whether or not to send the a selection changed notification </param>
    private void UnselectAll( bool sendNotify )
    {
      bool updated = false;
      // unselect
      if ( _parentListBox.Selection.Count > 0 )
      {
        // Only the Selection collection is cleared here. Container IsSelected flags are left to
        // UpdateSelectionProperties handlers.
        _parentListBox.Selection.Clear();
        updated = true;
      }

      if ( updated )
      {
        // raise selection properties update
        RaiseUpdateSelectionProperties();
      }

      // The property update is raised even when notification is suppressed; only SelectionChanged
      // depends on sendNotify.
      if ( sendNotify & updated )
      {
        // raise selection changed
        RaiseSelectionChanged();
      }
    }

    internal void UnselectAllHelper()
    {
      using ( DeferNotifySelectionChanged() )
        UnselectAll( true );
    }

    /// <summary>
    /// Find the items from the ending point backward to the begin point and add
    /// them to the selection.
    /// </summary>
    /// <param name="container">End point</param>
    private void DoRangeSelection( ListBoxItem container )
    {
      //  A blank area (no container) or an unselectable container returns without changes
      if ( container == null )
        return;
      if ( container.IsSelectable == false )
        return;

      //  The anchor has not been set, so set it to the container; no range
      //  selection takes place
      if ( StartAnchor.IsSet == false )
      {
        UpdateStartAnchor( container );
        SelectJustThisItem( container, false );
        return;
      }

      // New selection 
      DataItem begin = StartAnchor.DataItem;
      DataItem end = container.DataItem;

      // Orders the pair so that the walk below always runs forward from the lower item.
      if ( DataItem.Compare( begin, end ) > 0 )
      {
        DataItem tmpItem = end;
        end = begin;
        begin = tmpItem;
      }

      // The shared enumerator is moved to walk the range, so its original position is saved here
      // and restored afterwards.
      long currentIndex = _parentListBox.DataSourceEnumerator.Index;
      DataItem dataItem = null;

      bool exceedsDataSourceBoundary = false;
      // Items already selected (Ctrl+Shift keeps the selection) are not added again.
      HashSet<DataItem> selected = new HashSet<DataItem>( _parentListBox.Selection.InnerCollection );

      // delta tracks the offset from the saved position. For example, currentIndex 10 with begin
      // at 3 gives delta -7, then -6 after the first step, and so on.
      long delta = begin.Index - currentIndex;
      _parentListBox.DataSourceEnumerator.MoveAndFetch( delta, 1, out dataItem );

      //  Move backwards until the end point is reached; it is matched by index, since an item
      //  fetched again after leaving the cache is a new DataItem
      while ( dataItem != null && dataItem.Index != end.Index && exceedsDataSourceBoundary == false )
      {
        if ( !selected.Contains( dataItem ) )
          _parentListBox.Selection.Add( dataItem );
        delta++;

        if ( _parentListBox.DataSourceEnumerator.MoveAndFetch( 1, 1, out dataItem ) == false )
          exceedsDataSourceBoundary = true;
      }

      // end itself is added only if the walk actually reached it.
      if ( dataItem != null && dataItem.Index == end.Index && !selected.Contains( end ) )
      {
        _parentListBox.Selection.Add( end );
      }

      // Moves back by the total offset to restore the enumerator to currentIndex.
      _parentListBox.DataSourceEnumerator.MoveAndFetch( -delta, 1, out dataItem );

      RaiseUpdateSelectionProperties();
      RaiseSelectionChanged();
    }

    /// <summary>
    /// DoIndexSelection - clears the current selection and then attempts to add selection for the specified items in the passed in indices list
    /// Used on Disconnect and reconnect 
    /// We need to recreate the selected objects based on the last saved indices instead of relying on saved data objects.
    /// </summary>
    /// <param name="list"></param>
    private void DoIndexSelection( List<int> list )
    {
      long currentIndex = _parentListBox.DataSourceEnumerator.Index;
      long selectIndex = currentIndex;
      DataItem dataItem = null;

      bool updated = _parentListBox.Selection.Count > 0;
      // Indices are expected in ascending order; each step moves relative to the last one fetched.
      _parentListBox.Selection.Clear();
      foreach ( var nextIndex in list )
      {
        long delta = nextIndex - selectIndex;
        if ( _parentListBox.DataSourceEnumerator.MoveAndFetch( delta, 1, out dataItem ) == false  )
        {
          // we are done
          break;
        }

        _parentListBox.Selection.Add( dataItem );
        selectIndex += delta;
      }

      // The restore counts as a change whenever the enumerator moved, even if the same items end
      // up selected.
      updated |= (selectIndex != currentIndex );

      // need to update the current data source enumerator position
      if ( selectIndex != currentIndex )
      {
        // Puts the enumerator back to the position it had before the restore.
        _parentListBox.DataSourceEnumerator.MoveAndFetch( currentIndex - selectIndex, 1, out dataItem );
      }

      if ( updated )
      {
        // raise selection properties update
        RaiseUpdateSelectionProperties();
        // raise selection changed
        RaiseSelectionChanged();
      }
    }

    /// <summary>
    /// Updates the selection anchor with the contained DataItem.
    /// If the container is null OR the item is not selectable, the anchor is cleared.
    /// </summary>
    /// <param name="container">The ListBoxItem</param>
    private void UpdateStartAnchor( ListBoxItem container )
    {
      if ( container != null && container.IsSelectable == true )
      {
        SelectionType selectionType = GetSelectionType( container.IsSelected );
        StartAnchor.Set( container.DataItem, selectionType );
      }
      else
      {
        StartAnchor.Clear();
      }
    }

    private static SelectionType GetSelectionType( bool unselect )
    {
      // The parameter means the item is currently selected, so a true value yields Unselection.
      if ( unselect == true )
        return SelectionType.Unselection;
      else
        return SelectionType.Selection;
    }

    /// <summary>
    /// This function will fire off SelectionChanged and UpdateSelectionProperties events
    /// after a number of item's selection have been changed by calling the internal
    /// methods UnselectAll, UnselectAllHelper, etc, instead of a single item's selection. 
    /// </summary>
    internal void NotifySelectionChanged()
    {
      using ( DeferNotifySelectionChanged() )
      {
        RaiseUpdateSelectionProperties();
        RaiseSelectionChanged();
      }
    }

    private void RaiseUpdateSelectionProperties()
    {
      if ( UpdateSelectionProperties != null )
        UpdateSelectionProperties(this, EventArgs.Empty);
    }

    private void RaiseSelectionChanged()
    {
      if ( SelectionChanged != null )
        SelectionChanged(this, EventArgs.Empty);
    }

    private IDisposable DeferNotifySelectionChanged()
    {
      return new DeferNotifySelectionChangedDisposable( this );
    }

    private class DeferNotifySelectionChangedDisposable : IDisposable
    {
      public DeferNotifySelectionChangedDisposable( ListBoxSelectionManager mgr )
      {
        // Throws NullReferenceException instead of ArgumentNullException; callers catching one
        // will not catch the other.
        if ( mgr == null )
          throw new NullReferenceException( "ListBoxSelectionManager should not be null." );
        _mgr = mgr;
        _mgr._inhibitSelectionChangedCount++;
      }

      private ListBoxSelectionManager _mgr;

      public void Dispose()
      {
        // The count is decremented on each Dispose, so a scope disposed twice would push the count
        // below zero.
        _mgr._inhibitSelectionChangedCount--;
        _mgr = null;
      }
    }

  }
  #endregion //Methods

}
