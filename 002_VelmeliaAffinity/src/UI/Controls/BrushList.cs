using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// A list of the brushes of one kind: the items of the selected gallery of that kind's gallery
	/// manager (the first gallery when none is selected), each shown by its brush's name. Init
	/// chooses the kind; until it is called the list is empty.
	/// </summary>
	public class BrushList : ListBox
	{
		private BrushGalleryManager m_brushGalleryManager;

		public BrushList()
		{
			DisplayMemberPath = "Brush.Name";
		}

		public void Init(BrushType brushType)
		{
			m_brushGalleryManager = (BrushGalleryManager)Application.Current.GetService<IBrushGalleryService>().GetManager(brushType);

			if (m_brushGalleryManager.SelectedGallery == null && m_brushGalleryManager.Galleries.Count > 0)
			{
				m_brushGalleryManager.SelectedGallery = m_brushGalleryManager.Galleries[0];
			}

			ItemsSource = m_brushGalleryManager.SelectedGallery;
		}

		/// <summary>
		/// The list's own right-click menu, or null when it has none.
		/// </summary>
		public ContextMenu GetContextMenu()
		{
			return ContextMenu;
		}
	}
}
