namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// Triggers Mesh Transform behaviour.
    /// </summary>
    public class DeformMeshCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Quad Transform behaviour.
    /// </summary>
    public class DeformQuadCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers False Perspective Transform behaviour.
    /// </summary>
    public class DeformFalsePerspectiveCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Vertical Arc Transform behaviour.
    /// </summary>
    public class DeformVerticalArcCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Horizontal Arc Transform behaviour.
    /// </summary>
    public class DeformHorizontalArcCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Vertical Bend Transform behaviour.
    /// </summary>
    public class DeformVerticalBendCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Horizontal Bend Transform behaviour.
    /// </summary>
    public class DeformHorizontalBendCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Fish Eye Transform behaviour.
    /// </summary>
    public class DeformFishEyeCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Twist Transform behaviour.
    /// </summary>
    public class DeformTwistCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Arch Transform behaviour.
    /// </summary>
    public class DeformArchCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers UpperArc Transform behaviour.
    /// </summary>
    public class DeformUpperArcCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers LowerArc Transform behaviour.
    /// </summary>
    public class DeformLowerArcCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Bulge Transform behaviour.
    /// </summary>
    public class DeformBulgeCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Triggers Rise Transform behaviour.
    /// </summary>
    public class DeformRiseCommand : DocumentStructureCommand
    {
    }
   
    /// <summary>
    /// Triggers Flag Transform behaviour.
    /// </summary>
    public class DeformFlagCommand : DocumentStructureCommand
    {
    }
}
