/*
 * Parameterless SetFillModeCommand subclass that fixes the stored winding order mode to
 * WindingOrderMode.Alternate through the base constructor.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using Geometry;

namespace Velmelia.Interop.Persona.Commands
{
	public class SetAlternateFillModeCommand : SetFillModeCommand
	{
		public SetAlternateFillModeCommand()
			: base(WindingOrderMode.Alternate)
		{
		}
	}
}
