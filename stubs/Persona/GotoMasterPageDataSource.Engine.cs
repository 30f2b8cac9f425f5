// Stands in for the native engine: the part of GotoMasterPageDataSource that reads the master pages
// of the engine document.
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
	public abstract partial class GotoMasterPageDataSource
	{
		/// <summary>
		/// The engine fills MasterPages and MasterSpreads from the document's master pages; the
		/// stand-in holds no pages, so both start empty and MasterIndex keeps what it was given.
		/// </summary>
		private void Initialise()
		{
			MasterPages = new Collection<string>();
			MasterSpreads = new ObservableCollection<SpreadThumbnailInfo>();
		}

		/// <summary>
		/// The engine shows the master at masterIndex; the stand-in has no master to show.
		/// </summary>
		private void Commit(int masterIndex)
		{
		}
	}
}
