/*
 * Command subclass that only supplies a fixed icon name string.
 */
using global::Velmelia.Interop.Persona.Commands;

namespace aar
{
	public class DigIntoContainersCommand : Command
	{
    public override string IconName => "selectiondigintocontainers";
  }
}
