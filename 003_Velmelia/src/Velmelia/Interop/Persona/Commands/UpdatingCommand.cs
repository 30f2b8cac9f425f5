/*
 * Hyperlink commands open the hyperlink dialog through the application's IUserInterfaceService
 * with a fresh HyperlinkPropertiesDataSource, which they dispose once the call returns. Editing
 * and deleting are enabled only when SetHyperlinkCommand.SelectionHasHyperlink says so. A PDF base
 * command stores one boolean and reports itself as checkable, and its two subclasses fix that
 * boolean to true and false.
 */
using System;
using Velmelia.Interop;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
	public partial class SetHyperlinkCommand : SelectionCommand
	{
		public override void Execute(Object parameter)
		{
			HyperlinkPropertiesDataSource	dataSource	= new HyperlinkPropertiesDataSource(Application.Current);
			IUserInterfaceService			uiService	= Application.Current.GetService<IUserInterfaceService>();

			uiService.ShowSetHyperlinkCommand(dataSource);

			if (dataSource != null)
				dataSource.Dispose();
			// Keeps this command object reachable until after the dialog call and the disposal, so
			// it cannot be collected partway through the method.
			GC.KeepAlive(this);
		}
	}

	public class EditHyperlinkCommand : SelectionCommand
	{
		public override void Execute(Object parameter)
		{
			HyperlinkPropertiesDataSource	dataSource	= new HyperlinkPropertiesDataSource(Application.Current);
			IUserInterfaceService			uiService	= Application.Current.GetService<IUserInterfaceService>();

			// This is the same dialog call as in SetHyperlinkCommand; the only difference is that
			// this command's CanExecute requires a hyperlink in the selection.
			uiService.ShowSetHyperlinkCommand(dataSource);

			if (dataSource != null)
				dataSource.Dispose();
			GC.KeepAlive(this);
		}

		public override bool CanExecute(Object parameter)
		{
			bool retVal = SetHyperlinkCommand.SelectionHasHyperlink();
			GC.KeepAlive(this);
			return retVal;
		}
	}

	public class DeleteHyperlinkCommand : SelectionCommand
	{
		public override bool CanExecute(Object parameter)
		{
			bool retVal = SetHyperlinkCommand.SelectionHasHyperlink();
			GC.KeepAlive(this);
			return retVal;
		}
	}

	public class GotoHyperlinkTargetCommand : SelectionCommand
	{
	}

	public class SetPDFPassthroughBaseCommand : Command
	{
		/// <summary>
		/// This is fixed at construction: true for SetPDFPassthroughCommand and false for
		/// SetPDFInterpretCommand.
		/// </summary>
		protected bool m_set;
		public SetPDFPassthroughBaseCommand(bool set)
		{
			m_set = set;
		}

		public override bool IsCheckable
		{
			get
			{
				//This lets the UI know this command should reflect whether it's on or off.
				return true;
			}
		}
	}

	public class SetPDFPassthroughCommand : SetPDFPassthroughBaseCommand
	{
		public SetPDFPassthroughCommand() : base(true) { }
	}

	public class SetPDFInterpretCommand : SetPDFPassthroughBaseCommand
	{
		public SetPDFInterpretCommand() : base(false) { }
	}
}
