namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Rotate and flip the selected objects; the engine carries them out.
    /// </summary>
    public class RotateClockwiseCommand : DocumentStructureCommand
    {
    }

    public class RotateAnticlockwiseCommand : DocumentStructureCommand
    {
    }

    public class FlipHorizontalCommand : DocumentStructureCommand
    {
    }

    public class FlipVerticalCommand : DocumentStructureCommand
    {
    }
}
