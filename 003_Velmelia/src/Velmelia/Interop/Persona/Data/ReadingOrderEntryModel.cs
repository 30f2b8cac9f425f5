namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// One entry of the reading-order tree: an article or an item placed in one, shown by its name
	/// as an anchor entry is. The tree shows only the children of an expanded entry.
	/// </summary>
	public class ReadingOrderEntryModel : AnchorEntryModel
	{
		private bool m_isArticle;

		public bool IsArticle
		{
			get { return m_isArticle; }
			set
			{
				if (m_isArticle != value) {
					m_isArticle = value;
					OnPropertyChanged("IsArticle");
				}
			}
		}
	}
}
