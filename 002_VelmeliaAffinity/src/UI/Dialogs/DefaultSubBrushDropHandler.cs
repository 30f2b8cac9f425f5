using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.DragDrop;

namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// A drop handler supporting drag/drop directly between a drag/drop enabled listview and a collection.
	/// </summary>
	public class DefaultSubBrushDropHandler : DefaultDropHandler
	{
		#region Member Variables
		private IDragDropDataSource m_owner;
		#endregion

		#region Constructor
		/// <summary>
		/// The owner receives every DropItem call. The brush editor passes its data source as read
		/// at the time.
		/// </summary>
		public DefaultSubBrushDropHandler(IDragDropDataSource owner)
		{
			m_owner = owner;
		}
		#endregion

		#region Overloaded Methods
		/// <summary>
		/// Drop call.
		/// Carried out on drop, so modify the view model here.
		/// </summary>
		public override int Drop(IDropInfo dropInfo)
		{
			// This class is set up to drop with source and target in the same collection.
			if (dropInfo.DragInfo.SourceItem != null && dropInfo.InsertIndex != -1)
				m_owner.DropItem(dropInfo.DragInfo.SourceItem, null, dropInfo.TargetItem, dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem, false);
			// The item is moved only when there is a source item and an insert index other than
			// -1. AfterTargetItem maps to true, and any other insert position to false. -1 is
			// returned either way.
			return -1;
		}

		/// <summary>
		/// Set up the adorner factory for this drag/drop operation.
		/// </summary>
		public override void DragOver(IDropInfo dropInfo)
		{
			// A type rather than an instance is supplied, and it is set again on every drag-over.
			dropInfo.DropTargetAdorner = typeof(SubBrushDropTargetAdorner);
		}

		/// <summary>
		/// Return true if it is ok to drag/drop here.
		/// </summary>
		public override bool CanAcceptDropInfo(IDropInfo dropInfo)
		{
			// Don't check source and target, interoperable dragdrop between brushes in two windows.
			return (dropInfo != null && dropInfo.Data is IBrushGalleryItem) || base.CanAcceptDropInfo(dropInfo);
		}
		#endregion
	}
}
