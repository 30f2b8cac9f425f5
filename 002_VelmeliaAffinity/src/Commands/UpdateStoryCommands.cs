/*
 * Index commands for text: inserting an index, inserting an index mark, and updating the index.
 * InsertIndexCommand refuses a second index and shows an error message instead.
 * InsertIndexMarkCommand lets a dialog edit a view model, commits it only on a confirmed result,
 * and disposes it either way. UpdateIndexCommand passes the current tool to
 * IndexPageDataSource.UpdateIndex when a document is open.
 */
using System;
using Velmelia.Interop.Persona;

using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using System.Windows;
using Velmelia.Affinity.UI.Studio.Index;

namespace Velmelia.Affinity.Commands
{
   class InsertIndexCommand : InsertTextCommand
   {
      public override void Execute( object parameter )
      {
         // A second index is rejected: ContainsIndex is checked against the current tool before
         // anything is inserted.
         if (IndexPageDataSource.ContainsIndex( GetCurrentTool() ))
         {
            GetService<IUserInterfaceService>().ShowMessage(Resources.StringTable.IndexPage_MultipleIndexesError_Title, Resources.StringTable.IndexPage_MultipleIndexesError_Message, MessageChoice.OK, MessageIcon.Error);
            return;
         }
         IndexPageDataSource.InsertNewIndex( GetCurrentTool() );
      }
   }

   class InsertIndexMarkCommand : Interop.Persona.Commands.InsertTextOutsideIndexCommand
   {
      public override void Execute( object parameter )
      {
         using (UI.Studio.Index.IndexMarkDialogViewModel viewModel = new UI.Studio.Index.IndexMarkDialogViewModel(Application.Current))
         {
            UI.Studio.Index.InsertIndexMarkDialog dialog = new UI.Studio.Index.InsertIndexMarkDialog() { DataContext = viewModel };
            bool? result = dialog.ShowDialog();

            // Any result other than true, including null, leaves the view model uncommitted.
            if (result.HasValue && result.Value)
               viewModel.Commit();
         }

      }
   }

   class UpdateIndexCommand : ViewCommand
   {
      public override void Execute( object parameter )
      {
         IndexPageDataSource.UpdateIndex( GetCurrentTool() );
      }

      public override bool CanExecute( object parameter )
      {
         // Adds the open-document requirement on top of the base ViewCommand check.
         return base.CanExecute( parameter ) && GetCurrentDocument() != null;
      }
   }
}
