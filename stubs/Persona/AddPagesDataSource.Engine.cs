// Stands in for the native engine: the part of AddPagesDataSource that adds the pages to the
// engine document, kept beside the class so that it waits with it while it does not build.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	public abstract partial class AddPagesDataSource
	{
		/// <summary>
		/// The engine inserts pageCount pages based on the master at masterIndex before or after
		/// the page at insertIndex; the stand-in holds no document, so no page is added.
		/// </summary>
		private void Commit(int insertIndex, int pageCount, int masterIndex, [MarshalAs(UnmanagedType.U1)] bool before)
		{
		}
	}
}
