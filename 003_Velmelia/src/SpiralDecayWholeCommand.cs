/*
 * Checked view command whose only override supplies the "spiral_decay_whole" icon name.
 */
using Velmelia.Interop.Persona.Commands;

internal class SpiralDecayWholeCommand : CheckedViewCommand
{
	public override string IconName => "spiral_decay_whole";
}
