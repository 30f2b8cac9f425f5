/*
 * Accepts raster or raw image files dropped onto a list box and adds one image per accepted path
 * to a data source built with this dialog and used as its DataContext.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.UI.DragDrop;
using Velmelia.Interop.Persona;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// Interaction logic for NewFocusMergeDocumentDialog.xaml
	/// </summary>
	public partial class NewFocusMergeDocumentDialog : AffinityDialog
	{
		public NewFocusMergeDocumentDialog()
		{
			InitializeComponent();
			DataContext = new NewFocusMergeDocumentDialogDataSource(this);
		}

		/// <summary>
		/// Casts DataContext back to the source set in the constructor, so replacing DataContext
		/// with another type makes this throw.
		/// </summary>
		public NewFocusMergeDocumentDialogDataSource DataSource => (NewFocusMergeDocumentDialogDataSource)DataContext;

		private void ImagesListBox_DragOver(object sender, DragEventArgs e)
		{
			// Passes false and ignores the result, while the drop handler passes true and adds
			// each returned path.
			DropWindowHelper.ValidateFileDrop(e, FileTypes.GetRasterAndRaw(true), false);
		}

		private void ImagesListBox_Drop(object sender, DragEventArgs e)
		{
			foreach (string file in DropWindowHelper.ValidateFileDrop(e, FileTypes.GetRasterAndRaw(true), true))
			{
				DataSource.Images.Add(new NewFocusMergeDocumentDialogDataSource.Image(file, DataSource));
			}
		}
	}
}
