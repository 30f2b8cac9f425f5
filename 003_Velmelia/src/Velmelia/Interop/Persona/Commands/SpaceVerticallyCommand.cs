/*
 * Declares a parameterless DocumentStructureCommand subclass whose only own member reports the
 * icon key "spacev" through the IconName override.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;

namespace Velmelia.Interop.Persona.Commands
{
	public class SpaceVerticallyCommand : DocumentStructureCommand
	{
		public override string IconName => "spacev";

		public SpaceVerticallyCommand()
		{
		}
	}
}
