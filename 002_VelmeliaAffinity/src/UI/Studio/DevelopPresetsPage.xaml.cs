/*
 * Code-behind for a panel of develop presets grouped in categories: choosing a preset applies it,
 * and user presets and categories can be created, renamed, edited, deleted and reordered. Every
 * library change and the current selection live in a data source object stored as the DataContext,
 * which is attached while the page is visible and detached when it is hidden. Built-in categories
 * and presets are read-only, both through button enablement and through guards in each handler.
 * Two nested handlers turn a drag within the list into a source preset, a neighbouring target and
 * a before/after flag for the data source's move call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.DragDrop;
using StringResources = Velmelia.Affinity.Resources.StringTable;

namespace Velmelia.Affinity.UI.Studio
{
  //
  // DevelopPresetsPage
  //

  public partial class DevelopPresetsPage : System.Windows.Controls.Border, IDisposable
  {
    #region Construction

    public DevelopPresetsPage()
    {
      // Both handlers are get-only properties, so they can only be assigned here, and each keeps a
      // reference back to this page.
      DragHandler = new DevelopPresetDragHandler(this);
      DropHandler = new DevelopPresetDropHandler(this);

      InitializeComponent();

      // The private DataSource property reads this object back by casting the DataContext, so no
      // separate field holds it.
      DataSource = new DevelopPresetsPageDataSource();
      IsVisibleChanged += DevelopPresetsPage_IsVisibleChanged;

      UpdateButtonStates();
    }

    /// <summary>
    /// Set on a mouse press over a user preset. While it is true, a selection change does not apply
    /// the preset; the mouse-up handler applies it instead. Starting a drag clears it, so a drag to
    /// reorder applies nothing.
    /// </summary>
    private bool m_applyPresetOnMouseUp;

    public IDragSource DragHandler { get; }
    public IDropTarget DropHandler { get; }

    private DevelopPresetsPageDataSource DataSource
    {
      get { return (DevelopPresetsPageDataSource)DataContext; }
      set { DataContext = value; }
    }

    #endregion

    #region Event Handling

    /// <summary>
    /// After Dispose the data source is null and visibility changes are ignored.
    /// </summary>
    private void DevelopPresetsPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      var dataSource = DataSource;
      if (dataSource == null)
        return;

      if (IsVisible)
        dataSource.Attach();
      else
        dataSource.Detach();
    }

    private void CategoryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      UpdateButtonStates();
    }

    /// <summary>
    /// Applies the new selection at once unless the mouse-up path will apply it, a drag is in
    /// progress, or the change came from code rather than the user.
    /// </summary>
    private void PresetListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      UpdateButtonStates();

      if (m_applyPresetOnMouseUp)
        return;

      if (Velmelia.Windows.DragDrop.DragDrop.GetIsDragDropInProgress(PresetListBox))
        return;

      var preset = DataSource.PresetSelection.SelectedPreset;
      if (preset == null)
        return;

      // With no keyboard focus in the list and no left button held, the change is treated as
      // programmatic and nothing is applied.
      if (!PresetListBox.IsKeyboardFocusWithin && Mouse.LeftButton != MouseButtonState.Pressed)
        return;

      DataSource.ApplyPreset(preset);
    }

    protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      base.OnPreviewMouseLeftButtonDown(e);

      // A click outside any list item yields a null container, which clears the flag. Built-in
      // presets also leave it false, so they are applied at once on selection; they can never be
      // dragged.
      var item = PresetListBox.ContainerFromElement(e.OriginalSource as DependencyObject) as ListBoxItem;
      var preset = item?.DataContext as DevelopPreset;
      m_applyPresetOnMouseUp = preset != null && !preset.IsBuiltIn;
    }

    protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      base.OnPreviewMouseLeftButtonUp(e);

      // Only a press that began on a user preset and did not turn into a drag reaches the apply
      // below. Clearing the flag first lets later selection changes apply normally.
      if (!m_applyPresetOnMouseUp)
        return;

      m_applyPresetOnMouseUp = false;

      var preset = DataSource.PresetSelection.SelectedPreset;
      if (preset != null)
        DataSource.ApplyPreset(preset);
    }

    #endregion

    #region Preset Library

    private void AddCategoryButton_Click(object sender, RoutedEventArgs e)
    {
      var dialog = CreateNameDialog(StringResources.PresetsManager_CreateCategory_Title, StringResources.PresetsManager_CreateCategory_Caption, string.Empty);
      if (dialog.ShowDialog() == true)
        DataSource.AddCategory(dialog.ItemName);
    }

    private void RenameCategoryButton_Click(object sender, RoutedEventArgs e)
    {
      var category = DataSource.PresetSelection.SelectedCategory;
      if (category == null || category.IsBuiltIn)
        return;

      var dialog = CreateNameDialog(StringResources.PresetsManager_RenameCategory_Title, StringResources.PresetsManager_RenameCategory_Caption, category.Name);
      if (dialog.ShowDialog() == true)
        DataSource.RenameCategory(category, dialog.ItemName);
    }

    private void DeleteCategoryButton_Click(object sender, RoutedEventArgs e)
    {
      var category = DataSource.PresetSelection.SelectedCategory;
      if (category == null || category.IsBuiltIn)
        return;

      // No is the default choice, so only an explicit Yes deletes the category.
      var messageChoice = Message.Show(StringResources.PresetsManager_DeleteCategory_Title, string.Format(StringResources.PresetsManager_DeleteCategory_Caption, category.Name), string.Empty, MessageChoice.Yes | MessageChoice.No, MessageIcon.Question, MessageChoice.No);
      if (messageChoice == MessageChoice.Yes)
        DataSource.DeleteCategory(category);
    }

    private void AddPresetButton_Click(object sender, RoutedEventArgs e)
    {
      // Rows start checked for the parameters that differ from their defaults. After the dialog
      // closes, GetParameterMask reads the user's choices back from this same collection.
      var parameters = DataSource.CreateParameterRows(DataSource.GetNonDefaultParameterMask());
      var dialog = new DevelopPresetEditorDialog(StringResources.Develop_CreatePreset_Title, string.Empty, parameters);
      if (dialog.ShowDialog() == true)
        DataSource.AddPreset(dialog.PresetName, GetParameterMask(parameters));
    }

    private void EditPresetButton_Click(object sender, RoutedEventArgs e)
    {
      var preset = DataSource.PresetSelection.SelectedPreset;
      if (preset == null || preset.IsBuiltIn)
        return;

      // Editing starts from the mask stored in the preset rather than from the current non-default
      // parameters.
      var parameters = DataSource.CreateParameterRows(preset.ParameterMask);
      var dialog = new DevelopPresetEditorDialog(StringResources.PresetsManager_RenamePreset_Title, preset.Name, parameters);
      if (dialog.ShowDialog() == true)
        DataSource.EditPreset(preset, dialog.PresetName, GetParameterMask(parameters));
    }

    private void DeletePresetButton_Click(object sender, RoutedEventArgs e)
    {
      var preset = DataSource.PresetSelection.SelectedPreset;
      if (preset == null || preset.IsBuiltIn)
        return;

      var messageChoice = Message.Show(StringResources.PresetsManager_DeletePreset_Title, StringResources.PresetsManager_DeletePreset_Caption, string.Empty, MessageChoice.Yes | MessageChoice.No, MessageIcon.Question, MessageChoice.No);
      if (messageChoice == MessageChoice.Yes)
        DataSource.DeletePreset(preset);
    }

    private void ResetButton_Click(object sender, RoutedEventArgs e)
    {
      DataSource.ResetDevelopParams();
    }

    private static ItemNameDialog CreateNameDialog(string title, string caption, string name)
    {
      var dialog = new ItemNameDialog();
      dialog.InitializeDialog(title, caption, name, null);
      return dialog;
    }

    /// <summary>
    /// ORs together the masks of rows that are parameters and are checked. For example, checked
    /// rows with 0x1 and 0x4 give 0x5, and no checked rows give 0.
    /// </summary>
    private static ulong GetParameterMask(System.Collections.ObjectModel.ObservableCollection<DevelopPresetParameter> parameters)
    {
      ulong mask = 0;
      foreach (var parameter in parameters)
      {
        if (!parameter.IsParameter || !parameter.IsChecked)
          continue;

        mask |= parameter.ParameterMask;
      }

      return mask;
    }

    /// <summary>
    /// The null-conditional covers calls made while no data source is set.
    /// </summary>
    private void UpdateButtonStates()
    {
      var category = DataSource?.PresetSelection.SelectedCategory;
      var preset = DataSource?.PresetSelection.SelectedPreset;
      RenameCategoryButton.IsEnabled = category != null && !category.IsBuiltIn;
      DeleteCategoryButton.IsEnabled = category != null && !category.IsBuiltIn;
      EditPresetButton.IsEnabled = preset != null && !preset.IsBuiltIn;
      DeletePresetButton.IsEnabled = preset != null && !preset.IsBuiltIn;
    }

    public void Dispose()
    {
      // A second call finds DataSource null and only repeats the harmless unsubscribe.
      IsVisibleChanged -= DevelopPresetsPage_IsVisibleChanged;

      var dataSource = DataSource;
      if (dataSource != null)
      {
        dataSource.Dispose();
        DataSource = null;
      }
    }

    private sealed class DevelopPresetDragHandler : DefaultDragHandler
    {
      private readonly DevelopPresetsPage m_owner;

      public DevelopPresetDragHandler(DevelopPresetsPage owner)
      {
        m_owner = owner;
      }

      public override bool IsExternal
      {
        get { return true; }
      }

      public override bool IsLiveInsert
      {
        get { return false; }
      }

      public override bool CanStartDrag(IDragInfo dragInfo)
      {
        var preset = dragInfo.SourceItem as DevelopPreset;
        // Only user presets may be dragged; built-in ones never start a drag.
        return preset != null && !preset.IsBuiltIn;
      }

      public override void StartDrag(IDragInfo dragInfo)
      {
        // Keeps the mouse release that ends the drag from also applying the dragged preset.
        m_owner.m_applyPresetOnMouseUp = false;
        base.StartDrag(dragInfo);
      }
    }

    private sealed class DevelopPresetDropHandler : DefaultDropHandler
    {
      private readonly DevelopPresetsPage m_owner;

      public DevelopPresetDropHandler(DevelopPresetsPage owner)
      {
        m_owner = owner;
      }

      public override bool CanAcceptDropInfo(IDropInfo dropInfo)
      {
        DevelopPreset source;
        DevelopPreset target;
        bool afterTarget;

        return TryGetMove(dropInfo, out source, out target, out afterTarget);
      }

      public override void DragOver(IDropInfo dropInfo)
      {
        // With no item under the pointer the insertion adorner is shown; over an item a brush
        // adorner is shown. Either way the effect is always Move.
        dropInfo.DropTargetAdorner = dropInfo.VisualTargetItem == null ? DropTargetAdorners.Insert : typeof(BrushDropTargetAdorner);
        dropInfo.DragInfo.Effects = DragDropEffects.Move;
        dropInfo.Effects = DragDropEffects.Move;
        dropInfo.NotHandled = false;
      }

      public override int Drop(IDropInfo dropInfo)
      {
        DevelopPreset source;
        DevelopPreset target;
        bool afterTarget;

        if (TryGetMove(dropInfo, out source, out target, out afterTarget))
          m_owner.DataSource.MovePreset(source, target, afterTarget);

        return -1;
      }

      /// <summary>
      /// Rejects drags that are not user presets, drops on any target other than the preset list,
      /// indices out of range, and moves that would leave the order unchanged. Example with
      /// [A,B,C]: dropping A above C gives destination 2 and expected index 1, so the target is C
      /// and A goes before it, giving [B,A,C]. Dropping A on the upper half of B gives destination
      /// 1 and expected index 0, which is A's own index, so the drop is rejected.
      /// </summary>
      private bool TryGetMove(IDropInfo dropInfo, out DevelopPreset source, out DevelopPreset target, out bool afterTarget)
      {
        source = dropInfo == null || dropInfo.DragInfo == null ? null : dropInfo.DragInfo.SourceItem as DevelopPreset;
        target = null;
        afterTarget = false;

        if (source == null || source.IsBuiltIn || dropInfo.VisualTarget != m_owner.PresetListBox)
          return false;

        var presets = m_owner.DataSource.PresetSelection.Presets;
        int sourceIndex = presets.IndexOf(source);
        int destinationIndex = GetDestinationIndex(dropInfo);
        if (sourceIndex < 0 || destinationIndex < 0 || destinationIndex > presets.Count)
          return false;

        // Removing the source first shifts every later index down by one, so a drop below the
        // source ends up one slot earlier.
        int expectedIndex = destinationIndex > sourceIndex ? destinationIndex - 1 : destinationIndex;
        if (expectedIndex == sourceIndex)
          return false;

        // A drop past the last item is expressed as "after the last preset", because there is no
        // preset at index Count.
        if (destinationIndex == presets.Count)
        {
          target = presets[presets.Count - 1];
          afterTarget = true;
        }
        else
        {
          target = presets[destinationIndex];
        }

        return !ReferenceEquals(target, source);
      }

      /// <summary>
      /// Scans the realized containers from top to bottom and returns the first index whose
      /// vertical midpoint lies below the drop point. Example: with 20-pixel items at y 0, 20 and
      /// 40, a drop at y 25 misses item 0 (midpoint 10) and hits item 1 (midpoint 30), so it
      /// returns 1; a drop at y 55 returns 3.
      /// </summary>
      private int GetDestinationIndex(IDropInfo dropInfo)
      {
        int afterIndex = -1;

        for (int index = 0; index < m_owner.PresetListBox.Items.Count; index++)
        {
          var itemContainer = m_owner.PresetListBox.ItemContainerGenerator.ContainerFromIndex(index) as FrameworkElement;
          // Containers that have not been generated are skipped, so only realized items are
          // measured.
          if (itemContainer == null)
            continue;

          var itemTopLeft = itemContainer.TranslatePoint(new Point(), m_owner.PresetListBox);
          afterIndex = index + 1;

          if (dropInfo.DropPosition.Y < itemTopLeft.Y + itemContainer.ActualHeight / 2)
            return index;
        }

        // Falls back to the drag library's own insert index only when no container was found.
        return afterIndex < 0 ? dropInfo.InsertIndex : afterIndex;
      }
    }

    #endregion
  }
}
