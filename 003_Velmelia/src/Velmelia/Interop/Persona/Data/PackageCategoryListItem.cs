using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// The list of pages of the package document dialog. When the document's resources change,
	/// UpdateList has every page refresh from them.
	/// </summary>
	public class PackageCategoryListItem
	{
		private readonly List<PackageDocumentPage> m_pages = new List<PackageDocumentPage>();

		public PackageCategoryListItem()
		{
		}

		public List<PackageDocumentPage> Pages
		{
			get { return m_pages; }
		}

		public void UpdateList()
		{
			foreach (PackageDocumentPage page in m_pages)
				page.OnFontListChanged();
		}
	}
}
