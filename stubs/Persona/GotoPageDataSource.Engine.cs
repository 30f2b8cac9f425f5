// Stands in for the native engine: the part of GotoPageDataSource that reads the current page and
// the page count from the engine document.

namespace Velmelia.Interop.Persona.Data
{
	public partial class GotoPageDataSource
	{
		/// <summary>
		/// The engine sets Page and MaxPage from the current document; the stand-in has no document
		/// to read, so both keep what the constructor gave them.
		/// </summary>
		private void Initialise()
		{
		}

		/// <summary>
		/// The engine shows the page numbered page; the stand-in has no document to show.
		/// </summary>
		private void Commit(int page)
		{
		}
	}
}
