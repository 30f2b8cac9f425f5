// Stands in for the native engine: the part of AddMasterPagesDataSource that adds the master
// pages to the engine document. The engine is not here: no document holds the pages, so none is
// added.

namespace Velmelia.Interop.Persona.Data
{
	public partial class AddMasterPagesDataSource
	{
		/// <summary>
		/// The engine adds the masters set up in the dialog before the master at PageBefore (or
		/// after the last one); the stand-in has no document to add them to.
		/// </summary>
		public void Commit()
		{
		}
	}
}
