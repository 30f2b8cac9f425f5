/*
 * Execute builds an anchor dialog data source from Application.Current and shows it through the
 * user interface service; AnchorPropertiesCommand inherits that behaviour, while
 * DeleteAnchorCommand adds nothing.
 */
using System;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Commands
{
	public partial class InsertAnchorCommand : SelectionCommand
	{
		public override void Execute(object parameter)
		{
			InsertAnchorDialogDataSource dataSource = new InsertAnchorDialogDataSource(Application.Current);
			Application.Current.GetService<IUserInterfaceService>().ShowInsertAnchorDialog(dataSource);
			// Keeps this command reachable until the dialog call has returned.
			GC.KeepAlive(this);
		}
	}
	public class AnchorPropertiesCommand : InsertAnchorCommand
	{
	}
	public class DeleteAnchorCommand : SelectionCommand
	{
	}
}
