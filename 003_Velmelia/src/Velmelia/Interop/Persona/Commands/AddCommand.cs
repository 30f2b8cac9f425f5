/*
 * Two document-structure commands that differ only in their type and report the same icon name.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class AddCommand : DocumentStructureCommand
	{
		public override string IconName
		{
			get { return "combineadd"; }
		}
	}
	public class DestructiveAddCommand : DocumentStructureCommand
	{
		public override string IconName
		{
			get { return "combineadd"; }
		}
	}
}
