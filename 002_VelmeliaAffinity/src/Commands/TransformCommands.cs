/*
 * Three table commands. Two are always enabled and open the table page and the table format page
 * through PageService. The third opens the table sort options dialog through the user interface
 * service.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
   using Application = Velmelia.Interop.Persona.Application;

   class ShowTablePageCommand : Command
   {
      public override bool CanExecute( object parameter )
      {
         return true;
      }

      public override void Execute( object parameter )
      {
         Application.Current.GetService<Services.PageService>().ShowStudioPage<UI.Studio.TablePage>();
      }
   }

   class ShowTableFormatPageCommand : Command
   {
      public override bool CanExecute( object parameter )
      {
         return true;
      }

      public override void Execute( object parameter )
      {
         Application.Current.GetService<Services.PageService>().ShowStudioPage<UI.Studio.TableFormatPage>();
      }
   }

   class TableSortOptionsCommand : Command
   {
      public override bool CanExecute( object parameter )
      {
         // Unlike the two page commands, sort options are offered only while a current view
         // exists.
         return (Interop.Persona.Application.GetCurrentView() != null);
      }

      public override void Execute( object parameter )
      {
         Application.Current.GetService<IUserInterfaceService>().ShowTableSortOptionsDialog();
      }
   }
}
