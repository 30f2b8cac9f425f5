using Velmelia.Interop.Persona.Data;
using System.Windows;

#if UNITTEST
namespace Velmelia.Affinity.UnitTest.UI.Dialogs
#else
namespace Velmelia.Affinity.UI.Dialogs
#endif
{
   /// <summary>
   /// Interaction logic for BlendOptionsDialog.xaml
   /// </summary>
   public partial class BlendOptionsDialog : AffinityDialog
   {
      public BlendOptionsDialog()
      {
         InitializeComponent();
         DataContext = new BlendOptionsDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
      }
   }
}
