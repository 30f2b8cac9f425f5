/*
 * Virtualized brush-source collection; SetParent swaps the parent, then empties the collection,
 * always returning true.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	[System.Reflection.DefaultMember("Item")]
	public partial class BrushCollection : VirtualizedCollection<IRasterBrushDataSource>
	{
		private IRasterBrushDataSource m_parent;

		/// <summary>
		/// U1 marshals the result as a one-byte boolean.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetParent(IRasterBrushDataSource parent)
		{
			m_parent = parent;
			Clear();
			return true;
		}
	}
}
