/*
 * View command that holds the node wrapper passed to its constructor.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
	public class SelectNodeCommand : ViewCommand
	{
		private NodeWrapper m_node;

		public SelectNodeCommand(NodeWrapper node)
		{
			m_node = node;
		}
	}
}
