using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

#if UNITTEST
namespace Velmelia.Affinity.UnitTest.UI.Dialogs
#else
namespace Velmelia.Affinity.UI.Dialogs
#endif
{
   public class DragDropListBoxItem : ListBoxItem
   {
      static DragDropListBoxItem()
      {
         FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DragDropListBoxItem), new FrameworkPropertyMetadata(typeof(ListBoxItem)));
      }

      protected override void OnMouseEnter(MouseEventArgs e)
      {
      }
   }
}
