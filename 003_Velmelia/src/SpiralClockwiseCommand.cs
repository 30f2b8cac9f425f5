/*
 * Checked view command whose only override supplies the "spiral_pos" icon name.
 */
using Velmelia.Interop.Persona.Commands;

internal class SpiralClockwiseCommand : CheckedViewCommand
{
	public override string IconName => "spiral_pos";
}
