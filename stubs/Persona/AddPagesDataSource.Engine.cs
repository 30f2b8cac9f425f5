// Stands in for the native engine: the part of AddPagesDataSource that adds the pages to the engine
// document.
using System.Collections.ObjectModel;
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

		/// <summary>
		/// The engine answers the page after which new pages go by default (the current page); the
		/// stand-in's document has no pages, so none is before the first.
		/// </summary>
		public int GetDefaultInsertIndex()
		{
			return -1;
		}

		/// <summary>
		/// The engine fills MasterPages and MasterSpreads from the document's master pages; the
		/// stand-in holds no pages, so both start empty and MasterIndex keeps what it was given.
		/// </summary>
		public void InitialiseMaster()
		{
			MasterPages = new Collection<string>();
			MasterSpreads = new ObservableCollection<SpreadThumbnailInfo>();
		}
	}
}
