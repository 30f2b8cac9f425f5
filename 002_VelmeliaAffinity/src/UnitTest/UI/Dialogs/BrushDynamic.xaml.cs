using System.Windows;
using System.Windows.Controls;

#if UNITTEST
namespace Velmelia.Affinity.UnitTest.UI.Dialogs
#else
namespace Velmelia.Affinity.UI.Dialogs
#endif
{
   /// <summary>
   /// Interaction logic for BrushDynamic.xaml
   /// </summary>
   public partial class BrushDynamic : Border
   {
      public static DependencyProperty VarianceVisibilityProperty =
         DependencyProperty.Register(nameof(VarianceVisibility),
            typeof(Visibility),
            typeof(BrushDynamic),
            new FrameworkPropertyMetadata(Visibility.Visible));
      public Visibility VarianceVisibility
      {
         get { return (Visibility)GetValue(VarianceVisibilityProperty); }
         set { SetValue(VarianceVisibilityProperty, value); }
      }

      public string Label { get; set; }

      public BrushDynamic()
      {
         InitializeComponent();
      }
   }
}
