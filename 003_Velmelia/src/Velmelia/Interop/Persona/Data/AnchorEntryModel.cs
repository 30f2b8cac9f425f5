using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// One entry of the anchors page's tree: an anchor of the document, or a group of anchors when
	/// the page shows them hierarchically. The tree shows only the children of an expanded entry.
	/// </summary>
	public class AnchorEntryModel : EntryModel
	{
		private string m_label;
		private bool m_canEdit;

		public AnchorEntryModel()
		{
			Children = new List<EntryModel>();
			VisibleChildren = new List<EntryModel>();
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
	}
}
