/*
 * A Command that is available for any parameter and, when executed, looks up IUserInterfaceService
 * through GetService and asks it to show the preferences dialog.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
	public class PreferencesCommand : Command
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override void Execute(object parameter)
		{
			GetService<IUserInterfaceService>().ShowPreferencesDialog();

			// GC.KeepAlive keeps this command reachable until the service call above has returned.
			GC.KeepAlive(this);
		}

		public PreferencesCommand()
		{
		}
	}
}
