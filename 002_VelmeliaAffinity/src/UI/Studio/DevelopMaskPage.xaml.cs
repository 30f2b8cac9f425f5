/*
 * Border-based develop mask page. It creates its DevelopMaskPageDataSource once and attaches it
 * while the page is visible and detaches it while hidden. It also supplies a context menu that is
 * defined in its resources.
 */
using Velmelia.Interop.Persona;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
   /// <summary>
   /// Interaction logic for DevelopMaskPage.xaml
   /// </summary>
   public partial class DevelopMaskPage : Border, IStudioContextMenu
   {
      public DevelopMaskPage()
      {
         InitializeComponent();

         IsVisibleChanged += DevelopMaskPage_IsVisibleChanged;
         // The data source is created a single time; visibility changes only attach it or detach
         // it.
         DataSource = new Velmelia.Interop.Persona.Data.DevelopMaskPageDataSource();
      }

      private void DevelopMaskPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
      {
         if (IsVisible)
         {
            DataSource.Attach();
         }
         else
         {
            DataSource.Detach();
         }
      }

      private Velmelia.Interop.Persona.Data.DevelopMaskPageDataSource DataSource
      {
         get => (Velmelia.Interop.Persona.Data.DevelopMaskPageDataSource)DataContext;
         set => DataContext = value;
      }

      #region IStudioContextMenu Implementation

      public ContextMenu GetContextMenu()
      {
         // Returns the same resource instance, keyed "ContextMenu", on every call.
         return (ContextMenu)Resources["ContextMenu"];
      }

      #endregion
   }
}
