// Stands in for the native engine: the part of DeleteMasterPagesDataSource that reads the master
// pages of the engine document.
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
	public abstract partial class DeleteMasterPagesDataSource
	{
		/// <summary>
		/// The engine fills MasterPages and MasterSpreads from the document's master pages; the
		/// stand-in holds no pages, so both start empty and the counts keep what they were given.
		/// </summary>
		private void Initialise()
		{
			MasterPages = new Collection<string>();
			MasterSpreads = new ObservableCollection<SpreadThumbnailInfo>();
		}

		/// <summary>
		/// The engine reads the page counts of the master at MasterIndex; the stand-in holds no
		/// master, so PageCount and MaxPageCount keep what they were given.
		/// </summary>
		private void Update()
		{
		}

		/// <summary>
		/// The engine deletes pageCount pages of the master at masterIndex; the stand-in has no
		/// master, so nothing is deleted.
		/// </summary>
		private void Commit(int masterIndex, int pageCount)
		{
		}
	}
}
