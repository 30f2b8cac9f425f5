/*
 * Declares two document structure commands that differ only by type and report the same icon name,
 * combine.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
	public class CombineCommand : DocumentStructureCommand
	{
		public override string IconName { get { return "combine"; } }
	}

	public class DestructiveCombineCommand : DocumentStructureCommand
	{
		public override string IconName { get { return "combine"; } }
	}
}
