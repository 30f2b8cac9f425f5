// Stands in for the native engine: the part of PageSetupDataSource that reaches the engine's
// selection and spread preview, kept beside the class so that it waits with it while it does not
// build.
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	public partial class PageSetupDataSource
	{
		/// <summary>
		/// The engine redraws the spread preview from the changed cache bitmap; the stand-in draws
		/// no preview.
		/// </summary>
		private void OnDocumentCacheBitmapChangedNotification(object sender, DocumentCacheBitmapChangedNotificationEventArgs e)
		{
		}

		/// <summary>
		/// Empty when the handle holds no selection or the engine reports the held one empty. The
		/// stand-in locks nothing, so bIgnoreLock changes nothing.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsSelectionEmpty([MarshalAs(UnmanagedType.U1)] bool bIgnoreLock)
		{
			bool empty = !m_selectionManager.op_Implicit() || Module1.IsSelectionEmpty(m_selectionManager.op_MemberSelection());
			GC.KeepAlive(this);
			return empty;
		}

		/// <summary>
		/// Drops the selection the handle holds.
		/// </summary>
		protected unsafe void DoClearSelection()
		{
			m_selectionManager.op_Assign(null);
		}

		/// <summary>
		/// The engine shows the reflected items that apply to the selection; the stand-in keeps
		/// every item as it is.
		/// </summary>
		protected void UpdateVisibleItems()
		{
		}

		/// <summary>
		/// The engine sets the dialog to edit the given spreads (or master spreads); the stand-in's
		/// document has no spreads to edit.
		/// </summary>
		public void Initialise([MarshalAs(UnmanagedType.U1)] bool isMaster, System.Collections.Generic.IEnumerable<int> spreadIndexes)
		{
		}
	}
}
