using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// One entry of the reading-order tree: an article or an item placed in one. The tree shows
	/// only the children of an expanded entry.
	/// </summary>
	public class ReadingOrderEntryModel : INotifyPropertyChanged
	{
		private readonly ObservableCollection<ReadingOrderEntryModel> m_children = new ObservableCollection<ReadingOrderEntryModel>();
		private readonly ObservableCollection<ReadingOrderEntryModel> m_visibleChildren = new ObservableCollection<ReadingOrderEntryModel>();
		private bool m_isArticle;
		private bool m_isExpanded;

		public event PropertyChangedEventHandler PropertyChanged;

		public ReadingOrderEntryModel()
		{
		}

		public ObservableCollection<ReadingOrderEntryModel> Children
		{
			get { return m_children; }
		}

		/// <summary>
		/// The children as the tree shows them: all of them when expanded, none otherwise.
		/// </summary>
		public ObservableCollection<ReadingOrderEntryModel> VisibleChildren
		{
			get { return m_visibleChildren; }
		}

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

		public bool IsExpanded
		{
			get { return m_isExpanded; }
			set
			{
				if (m_isExpanded != value) {
					m_isExpanded = value;
					OnPropertyChanged("IsExpanded");
				}
			}
		}

		public void UpdateVisibleChildren(bool isExpanded)
		{
			m_visibleChildren.Clear();
			if (isExpanded) {
				foreach (ReadingOrderEntryModel child in m_children)
					m_visibleChildren.Add(child);
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
