/*
 * Managed class holding a single untyped native pointer, m_params.
 */
namespace ab
{
	using System.Windows.Threading;

	internal class DispatchCallback
	{
		private unsafe void* m_params;
	}
}
