namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The order commands move the selected objects in the layer stack; the engine carries them out.
    /// </summary>
    public class MoveToFrontCommand : DocumentStructureCommand
    {
    }

    public class MoveToBackCommand : DocumentStructureCommand
    {
    }

    public class ForwardOneCommand : DocumentStructureCommand
    {
    }

    public class BackOneCommand : DocumentStructureCommand
    {
    }

    public class MoveInsideCommand : DocumentStructureCommand
    {
    }

    public class MoveOutsideCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// The slice variants give the engine the descriptor of their base command and act on the
    /// export slices, as the slice align commands do.
    /// </summary>
    public class SliceMoveToFrontCommand : MoveToFrontCommand
    {
        protected override string Descriptor => typeof(MoveToFrontCommand).Name;

        protected override bool UseSlices => true;
    }

    public class SliceMoveToBackCommand : MoveToBackCommand
    {
        protected override string Descriptor => typeof(MoveToBackCommand).Name;

        protected override bool UseSlices => true;
    }

    public class SliceForwardOneCommand : ForwardOneCommand
    {
        protected override string Descriptor => typeof(ForwardOneCommand).Name;

        protected override bool UseSlices => true;
    }

    public class SliceBackOneCommand : BackOneCommand
    {
        protected override string Descriptor => typeof(BackOneCommand).Name;

        protected override bool UseSlices => true;
    }
}
