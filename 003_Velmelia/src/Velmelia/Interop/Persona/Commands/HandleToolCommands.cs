/*
 * Checked view commands that subscribe in their constructor to the notification service's
 * tool-change event. On each change they refresh their checked state, then raise
 * CanExecuteChanged; the two subclasses differ only by icon.
 */
using Velmelia.Interop.Persona.Services;
using System;

namespace Velmelia.Interop.Persona.Commands
{
	public abstract class BaseHandleToolCommand : CheckedViewCommand
	{
		public BaseHandleToolCommand()
		{
			GetService<INotificationService>().CurrentViewToolChanged += OnToolChangedHandler;
            GC.KeepAlive(this);		}

		public void OnToolChangedHandler(object sender, DocumentViewEventArgs e)
		{
			// Update the on/off state as current tool changed
			UpdateIsChecked();

			//Update the enabled state
			RaiseCanExecuteChanged();
		}
	}

	public class ToggleEditOriginCommand : BaseHandleToolCommand
	{
		public override string IconName { get { return "edit_origin"; } }
	}

	public class ToggleEditGridCommand : BaseHandleToolCommand
	{
		public override string IconName { get { return "edit_grid"; } }
	}
}
