/*
 * Declares a parameterless DocumentStructureCommand subclass that overrides nothing; its behavior
 * comes entirely from the base class.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;

namespace Velmelia.Interop.Persona.Commands
{
	public class CreateSymbolCommand : DocumentStructureCommand
	{
		public CreateSymbolCommand()
		{
		}
	}
}
