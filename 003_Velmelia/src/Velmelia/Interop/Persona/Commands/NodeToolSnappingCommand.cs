namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Checked toggle for whether the node tool snaps to one kind of node; each subclass fixes
    /// the kind at construction.
    /// </summary>
    public class NodeToolSnappingCommand : CheckedViewCommand
    {
        /// <summary>
        /// The kinds of node the node tool can snap to.
        /// </summary>
        public enum NodeType
        {
            OffCurve
        }

        private readonly NodeType m_nodeType;

        protected NodeToolSnappingCommand(NodeType nodeType)
        {
            m_nodeType = nodeType;
        }
    }
}
