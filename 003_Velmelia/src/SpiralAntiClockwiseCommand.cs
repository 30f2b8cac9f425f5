/*
 * Checked view command whose only override supplies the "spiral_neg" icon name.
 */
using Velmelia.Interop.Persona.Commands;

internal class SpiralAntiClockwiseCommand : CheckedViewCommand
{
	public override string IconName => "spiral_neg";
}
