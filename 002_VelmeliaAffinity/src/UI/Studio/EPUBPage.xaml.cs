/*
 * Code-behind for the EPUB page; it binds an EPUBPageDataSource built from the application as its
 * service provider.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;

namespace Velmelia.Affinity.UI.Studio
{
   /// <summary>
   /// Interaction logic for EPUBPage.xaml
   /// </summary>
   public partial class EPUBPage : ReflectedLayoutStudioPage
   {
      public EPUBPage()
      {
         InitializeComponent();

         ViewModel = new EPUBPageDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
         DataContext = ViewModel;
      }
   }
}
