/*
 * Represents a separator row in the explorer tree that is shown or hidden along with its bundle
 * node and is never reported as a filter match.
 */
using System;

using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public class ExplorerBundleDividerNode : ExplorerNode
	{
		private ExplorerBundleNode m_associatedBundleNode;

		public ExplorerBundleDividerNode(ExplorerBundleNode associatedBundleNode)
		{
			m_associatedBundleNode = associatedBundleNode;
		}
		
		public override bool IsVisible
		{
			get { bool __result = m_associatedBundleNode.IsVisible; GC.KeepAlive(this); return __result; }
		}

		public override bool MatchesFilter
		{
			get
			{
				return false;
			}
		}
	}
}
