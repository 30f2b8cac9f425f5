/*
 * Declares the geometry operations as classes with no code of their own. Each inherits
 * Command.Execute, which passes the class's own name as Descriptor, with UseSlices false and the
 * current document, to Module1.ExecuteCommand, so the engine tells the operations apart by class
 * name alone.
 */
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The geometry operations on the selected shapes, as AddCommand and CombineCommand; the engine
    /// carries them out.
    /// </summary>
    public class SubtractCommand : DocumentStructureCommand
    {
    }

    public class DestructiveSubtractCommand : DocumentStructureCommand
    {
    }

    public class IntersectCommand : DocumentStructureCommand
    {
    }

    public class DestructiveIntersectCommand : DocumentStructureCommand
    {
    }

    public class DivideCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Renaming any class here changes the name the engine receives, and the full name
    /// Command.Create looks up.
    /// </summary>
    public class CompoundAddCommand : DocumentStructureCommand
    {
    }

    public class CompoundSubtractCommand : DocumentStructureCommand
    {
    }

    public class CompoundIntersectCommand : DocumentStructureCommand
    {
    }

    public class CompoundCombineCommand : DocumentStructureCommand
    {
    }

    public class CompoundDivideCommand : DocumentStructureCommand
    {
    }

    public class JoinCurvesCommand : DocumentStructureCommand
    {
    }
}
