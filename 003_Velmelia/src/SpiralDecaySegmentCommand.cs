/*
 * Checked view command whose only override supplies the "spiral_decay_seg" icon name.
 */
using Velmelia.Interop.Persona.Commands;

internal class SpiralDecaySegmentCommand : CheckedViewCommand
{
	public override string IconName => "spiral_decay_seg";
}
