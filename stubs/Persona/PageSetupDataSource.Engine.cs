// Stands in for the native engine: the part of PageSetupDataSource that reaches the engine's
// selection and spread preview.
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
