/*
 * Code-behind for the character studio page: it binds a CharacterDataSource and keeps that data
 * source's scale in step with the display's device scale.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
   /// <summary>
   /// Interaction logic for CharacterPage.xaml
   /// </summary>
   public partial class CharacterPage : ReflectedLayoutStudioPage
   {
      #region Construction

      public CharacterPage()
      {
         InitializeComponent();

         ViewModel = new CharacterDataSource(Application.Current);
         DataContext = ViewModel;
      }
      #endregion

      #region Layout overrides
      protected override Size MeasureOverride(Size availableSize)
      {
         // The source is null until the page is connected to a window, so no scale is set before
         // then.
         var source = PresentationSource.FromVisual(this);
         if (source != null)
            ((CharacterDataSource)ViewModel).SetScale(source.CompositionTarget.TransformToDevice.M22);

         return base.MeasureOverride(availableSize);
      }

      #endregion

      #region Overrides
      protected override void OnDpiChanged(DpiScale oldDpi, DpiScale newDpi)
      {
         base.OnDpiChanged(oldDpi, newDpi);
         ((CharacterDataSource)ViewModel).SetScale(newDpi.DpiScaleX);
      }

      #endregion
   }
}
