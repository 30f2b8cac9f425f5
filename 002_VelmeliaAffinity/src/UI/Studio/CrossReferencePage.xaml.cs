/*
 * Code-behind for the cross-reference list page. It forwards column-header sorting, selection
 * changes and double-clicks on cells to a CrossReferencePageDataSource. A double-click is reported
 * by the cell's name and by the item's index in the data source's Items.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Studio;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;using Velmelia.Windows.DragDrop.Utilities;


namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for CrossReferencePage.xaml
    /// </summary>
    public partial class CrossReferencePage : ReflectedLayoutStudioPage
    {
      #region Construction

      public CrossReferencePage()
      {
         InitializeComponent();

         ViewModel = new CrossReferencePageDataSource(Application.Current);
         DataContext = ViewModel;
      }
      #endregion

      #region Methods

      private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
      {
          // The header's Field value selects the sort column.
          GridViewSortHeader header = sender as GridViewSortHeader;
          
         ((CrossReferencePageDataSource)ViewModel).Sort(header.Field);
      }

      private void ListView_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
      {
          // Might not have got a double click on a selected item.
          if (((CrossReferencePageDataSource)ViewModel).HasSelectedItems)
          {
              // The original source of the double-click can be an element nested inside the cell,
              // so the handler walks up the visual tree to the nearest CellBorder.
              CellBorder border = e.OriginalSource as CellBorder;
              if (border == null)
              {
                  border = (e.OriginalSource as DependencyObject).GetVisualAncestor<CellBorder>();
              }

              // A double-click outside any cell, such as on a header or on empty space, finds no
              // border and is ignored.
              if(border != null)
              {
                  // The border's name tells the data source which column was clicked, and its
                  // DataContext is the row item, whose position in Items is passed along.
                  object item = border.DataContext;
                  ((CrossReferencePageDataSource)ViewModel).DoubleClick(border.Name, ((CrossReferencePageDataSource)ViewModel).Items.IndexOf(item as CrossReferenceItem));
              }
          }
      }

      private void ListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
      {
          ((CrossReferencePageDataSource)ViewModel).OnSelectionChanged(e.AddedItems, e.RemovedItems);
       }
      #endregion

   }
}
