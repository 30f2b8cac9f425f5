/*
 * Five grouping commands, each a DocumentStructureCommand subclass whose only member is a
 * parameterless constructor forwarding to the base; all behaviour comes from the base class, and
 * the concrete type is the only thing that sets one command apart from another.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class GroupNodesCommand : DocumentStructureCommand
    {
        public GroupNodesCommand()
            : base()
        {
        }
    }

    public class UngroupNodesCommand : DocumentStructureCommand
    {
        public UngroupNodesCommand()
            : base()
        {
        }
    }

    public class UngroupAllNodesCommand : DocumentStructureCommand
    {
        public UngroupAllNodesCommand()
            : base()
        {
        }
    }

    public class StackGroupNodesCommand : DocumentStructureCommand
    {
        public StackGroupNodesCommand()
            : base()
        {
        }
    }

    public class ToneBlendGroupCommand : DocumentStructureCommand
    {
        public ToneBlendGroupCommand()
            : base()
        {
        }
    }
}
