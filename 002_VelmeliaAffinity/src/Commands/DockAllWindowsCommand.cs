/*
 * Moves the document groups of floating windows back into the main window's document area.
 * CanExecute scans the floating windows for one that holds a document group container. Execute
 * gathers the first document group of each such window into a fresh container and docks that
 * container into the main site's document group.
 */
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.Commands
{
   public class DockAllWindowsCommand : ViewCommand
   {  
      public override bool CanExecute(object parameter)
      {         
         foreach (FloatingWindow floatWindow in PageManager.Instance.FloatingWindowManager.FloatingWindows)
         {
            if (floatWindow.PageSite.HasDocumentGroupContainer)
               return true;
         }
         return false;
      }

      public override void Execute(object parameter)
      {
         WindowService windowService = Application.Current.GetService<IWindowService>() as WindowService;
         // The groups are collected first so that a single DockAt call docks them all together.
         StudioDocumentGroupContainer docGroupContainer = new StudioDocumentGroupContainer();
         foreach(FloatingWindow floatWindow in PageManager.Instance.FloatingWindowManager.FloatingWindows)
         {
            if (floatWindow.PageSite.HasDocumentGroupContainer)
               docGroupContainer.Add(floatWindow.PageSite.Find(i => i is StudioDocumentGroup) as StudioDocumentGroup);
         }

         var mainSite = windowService.GetMainSite() as StudioGroup;
         StudioDocumentGroup mainDocGroup = mainSite.Find(i => i is StudioDocumentGroup) as StudioDocumentGroup;

         // If the main site has no document group, nothing is docked and the floating windows stay
         // as they are.
         if(mainDocGroup != null)
         {
            DockHelper.DockAt(mainDocGroup, docGroupContainer, -1);
         }         
      }
   }
}
