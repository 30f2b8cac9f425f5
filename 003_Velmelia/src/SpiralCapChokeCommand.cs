/*
 * Checked view command whose only override supplies the "spiral_cap" icon name.
 */
using Velmelia.Interop.Persona.Commands;

internal class SpiralCapChokeCommand : CheckedViewCommand
{
	public override string IconName => "spiral_cap";
}
