
/*
 * Single-member contract: implementers supply DisposeHost, which takes nothing and returns
 * nothing.
 */
namespace Velmelia.Affinity.UI
{
	public interface IDocumentViewHostOwner
	{
		#region Methods
		void DisposeHost();
		#endregion
	}
}
