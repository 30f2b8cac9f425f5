/*
 * Provides a list view column header that derives its own sort direction from a shared signed sort
 * value. Each header holds its column number in Field; when Sort changes, the callback compares
 * the value's magnitude with Field and writes the direction into SortOrder.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
   #region GridViewSortHeader

   internal class GridViewSortHeader : GridViewColumnHeader
   {
       #region Fields

       /// <summary>
       /// Signed column number whose magnitude picks the column and whose sign picks the direction;
       /// it binds two-way by default, and each change runs OnSortChanged.
       /// </summary>
       public static DependencyProperty SortProperty = DependencyProperty.Register(
           "Sort",
           typeof(Int32),
           typeof(GridViewSortHeader),
           new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                         OnSortChanged));

       /// <summary>
       /// Defaults to 1; changing Field alone does not recompute SortOrder, because only Sort has a
       /// change callback.
       /// </summary>
       public static DependencyProperty FieldProperty = DependencyProperty.Register(
           "Field",
           typeof(Int32),
           typeof(GridViewSortHeader),
           new FrameworkPropertyMetadata(1));

       public static DependencyProperty SortOrderProperty = DependencyProperty.Register(
           "SortOrder",
           typeof(Int32),
           typeof(GridViewSortHeader),
           new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

       #endregion

       #region Properties

       public int Sort
       {
           get => (int)this.GetValue(SortProperty);
           set => this.SetValue(SortProperty, value);
       }

       public int SortOrder
       {
           get => (int)this.GetValue(SortOrderProperty);
           set => this.SetValue(SortOrderProperty, value);
       }

       public int Field
       {
           get => (int)this.GetValue(FieldProperty);
           set => this.SetValue(FieldProperty, value);
       }
       #endregion

       #region Callback method

       static void OnSortChanged(Object o, DependencyPropertyChangedEventArgs e)
       {
           var me = (GridViewSortHeader)o;
           // With Field 3, a Sort of -3 gives SortOrder -1 and a Sort of 2 gives 0; a Sort of 0
           // always gives 0. Math.Abs throws OverflowException when Sort is Int32.MinValue.
           if (Math.Abs(me.Sort) == me.Field)
           {
               me.SortOrder = Math.Sign(me.Sort);
           }
           else
           {
               me.SortOrder = 0;
           }
       }
       #endregion
   }
   #endregion
}
