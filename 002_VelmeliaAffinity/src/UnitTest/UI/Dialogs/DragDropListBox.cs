using System.Windows;
using System.Windows.Controls;

#if UNITTEST
namespace Velmelia.Affinity.UnitTest.UI.Dialogs
#else
namespace Velmelia.Affinity.UI.Dialogs
#endif
{
   public class DragDropListBox : ListBox
   {
      static DragDropListBox()
      {
         FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DragDropListBox), new FrameworkPropertyMetadata(typeof(ListBox)));
      }

      protected override DependencyObject GetContainerForItemOverride()
      {
         return new DragDropListBoxItem();
      }

      protected override void OnIsMouseCapturedChanged(DependencyPropertyChangedEventArgs e)
      {
      }
   }
}
