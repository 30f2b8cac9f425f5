/*
 * Checked view command whose only override supplies the "spiral_cusped" icon name.
 */
using Velmelia.Interop.Persona.Commands;

internal class SpiralCuspedCommand : CheckedViewCommand
{
	public override string IconName => "spiral_cusped";
}
