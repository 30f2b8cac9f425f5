/*
 * Command that copies the document defaults onto the current selection through InteropService. It
 * is enabled only when a document is open and exactly one node is selected, and it shows the
 * "syncdefaults" icon.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
   public class SynchroniseDocumentDefaultsCommand : SelectionCommand
   {
      public override bool CanExecute( object parameter )
      {
         Document document = GetCurrentDocument();
         if (document == null)
            return false;

         // Selections with no nodes or with several nodes both disable the command.
         if (!document.Selection.IsSingleNodeSelected())
            return false;

         return true;
      }

      public override void Execute( object parameter )
      {
         InteropService service = GetService<InteropService>();
         service.SynchroniseDefaultsToSelection( GetCurrentView() );
      }

      public override string IconName
      {
         get { return "syncdefaults"; }
      }
   }
}
