using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Commands
{
    #region NodeToolSnappingSnapOffCurveCommand
    /// <summary>
    /// Toggles snap off curves in the node tool.
    /// </summary>
    public class NodeToolSnappingSnapOffCurveCommand : NodeToolSnappingCommand
    {
        public NodeToolSnappingSnapOffCurveCommand()
            : base(NodeToolSnappingCommand.NodeType.OffCurve)
        {
        }
    }

    #endregion
}
