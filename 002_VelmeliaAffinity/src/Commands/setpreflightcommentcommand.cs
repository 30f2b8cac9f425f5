/*
 * Edits the preflight comment through a modal dialog that is bound to a
 * SetPreflightCommentDialogDataSource.
 */
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;

namespace Velmelia.Affinity.Commands
{
	internal class SetPreflightCommentCommand : SetPreflightCommentCommandBase
	{
		public override void Execute(object Parameter)
		{
			using (SetPreflightCommentDialogDataSource data = new SetPreflightCommentDialogDataSource(Application.Current))
			{
				SetPreflightCommentDialog dialog = new SetPreflightCommentDialog
				{
					DataContext = data
				};

				// ShowDialog returns a nullable bool, and only an explicit true causes Commit.
				// Cancelling, closing or a null result leaves the data uncommitted. The using
				// block disposes the data source on either path.
				Nullable<bool> result = dialog.ShowDialog();

				if (result.HasValue && result.Value)
				{
					data.Commit();
				}
			}
		}
	}
}
