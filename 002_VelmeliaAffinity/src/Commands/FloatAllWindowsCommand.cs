/*
 * Floats the document pages of the main window's document group into separate windows, sized after
 * the current view. CanExecute requires the main site to hold a document group with children.
 * Execute derives a floating size from the current view's render control, stamps that size on each
 * page, then hands the group and its window profile to DockHelper.FloatAll.
 */
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows;

namespace Velmelia.Affinity.Commands
{
   public class FloatAllWindowsCommand : ViewCommand
   {
      public override bool CanExecute(object parameter)
      {
         WindowService windowService = Application.Current.GetService<IWindowService>() as WindowService;
         var mainSite = windowService.GetMainSite() as StudioGroup;
         StudioDocumentGroup mainDocGroup = mainSite.Find(i => i is StudioDocumentGroup) as StudioDocumentGroup;
         return mainDocGroup != null && mainDocGroup.HasChildren;
      }
      public override void Execute(object parameter)
      {
         WindowService windowService = Application.Current.GetService<IWindowService>() as WindowService;
         IDocumentViewService docService = Application.Current.GetService<IDocumentViewService>();
         var docView = docService.CurrentView;
         // The default lengths stay in use when there is no current view or it has no render
         // control.
         SplitterLengths docSize = new SplitterLengths();
         if (docView != null && docView.RenderControl != null)
         {
            // Height gets 30 extra pixels over the render area, so an 800 by 600 control yields a
            // floating size of 800 by 630 pixels.
            docSize = new SplitterLengths(new SplitterLength(docView.RenderControl.ActualWidth, SplitterUnitType.Pixel),
                                         new SplitterLength(docView.RenderControl.ActualHeight + 30, SplitterUnitType.Pixel));
         }
         var mainSite = windowService.GetMainSite() as StudioGroup;
         StudioDocumentGroup mainDocGroup = mainSite.Find(i => i is StudioDocumentGroup) as StudioDocumentGroup;
         if (mainDocGroup != null)
         {
            // Sizes are set before FloatAll so the new windows can pick them up when they are
            // created.
            foreach (StudioDocumentPage studioDocumentPage in mainDocGroup.Children)
            {
               if (studioDocumentPage != null)
                  studioDocumentPage.FloatingSize = new SplitterLengths(docSize.Width, docSize.Height);
            }
            DockHelper.FloatAll(mainDocGroup, mainDocGroup.WindowProfile);
         }
      }
   }
}
