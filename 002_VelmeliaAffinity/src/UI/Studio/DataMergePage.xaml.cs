/*
 * Code-behind for the data merge page; it binds a DataMergeManagerDataSource created with the
 * current application.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;
using System.Windows;

namespace Velmelia.Affinity.UI.Studio
{
   /// <summary>
   /// Interaction logic for DataMergePage.xaml
   /// </summary>
   public partial class DataMergePage : ReflectedLayoutStudioPage
   {
      #region Construction

      public DataMergePage()
      {
         InitializeComponent();

         ViewModel = new DataMergeManagerDataSource(Application.Current);
         DataContext = ViewModel;
      }

      #endregion
   }
}
