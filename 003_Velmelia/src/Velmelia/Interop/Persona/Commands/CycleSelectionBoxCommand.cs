/*
 * Derives straight from Command rather than DocumentStructureCommand, reporting the icon key
 * "resetboundingbox" and accepting any parameter in CanExecute.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Velmelia.Interop.Persona.Commands
{
	public class CycleSelectionBoxCommand : Command
	{
		public override string IconName => "resetboundingbox";

		/// <summary>
		/// Returns true for every parameter, null included; the U1 attribute marshals the bool as a
		/// single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public CycleSelectionBoxCommand()
		{
		}
	}
}
