using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// One entry of the anchors page's tree: an anchor of the document, or a group of anchors when
	/// the page shows them hierarchically. The tree shows only the children of an expanded entry.
	/// </summary>
	public class AnchorEntryModel : INotifyPropertyChanged
	{
		private readonly ObservableCollection<AnchorEntryModel> m_children = new ObservableCollection<AnchorEntryModel>();
		private readonly ObservableCollection<AnchorEntryModel> m_visibleChildren = new ObservableCollection<AnchorEntryModel>();
		private string m_label;
		private bool m_canEdit;
		private bool m_isExpanded;
		private bool m_isSelected;

		public event PropertyChangedEventHandler PropertyChanged;

		public AnchorEntryModel()
		{
		}

		public ObservableCollection<AnchorEntryModel> Children
		{
			get { return m_children; }
		}

		/// <summary>
		/// The children as the tree shows them: all of them when expanded, none otherwise.
		/// </summary>
		public ObservableCollection<AnchorEntryModel> VisibleChildren
		{
			get { return m_visibleChildren; }
		}

		/// <summary>
		/// The anchor's name.
		/// </summary>
		public string Label
		{
			get { return m_label; }
			set
			{
				if (m_label != value) {
					m_label = value;
					OnPropertyChanged("Label");
				}
			}
		}

		/// <summary>
		/// False for an entry that can be neither renamed nor dragged, such as a group.
		/// </summary>
		public bool CanEdit
		{
			get { return m_canEdit; }
			set
			{
				if (m_canEdit != value) {
					m_canEdit = value;
					OnPropertyChanged("CanEdit");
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

		public bool IsSelected
		{
			get { return m_isSelected; }
			set
			{
				if (m_isSelected != value) {
					m_isSelected = value;
					OnPropertyChanged("IsSelected");
				}
			}
		}

		/// <summary>
		/// An expander is shown for an entry that has children.
		/// </summary>
		public bool ShowExpander
		{
			get { return m_children.Count > 0; }
		}

		public void UpdateVisibleChildren(bool isExpanded)
		{
			m_visibleChildren.Clear();
			if (isExpanded) {
				foreach (AnchorEntryModel child in m_children)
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
