/*
 * Accepts raster or raw image files dropped onto a list box and adds one Image per accepted path
 * to a data source built with this dialog and used as its DataContext.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.UI.DragDrop;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;
using Image = Velmelia.Interop.Persona.Data.NewHDRMergeDocumentDialogDataSource.Image;


namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// Interaction logic for NewHDRMergeDocumentDialog.xaml
	/// </summary>
	public partial class NewHDRMergeDocumentDialog : AffinityDialog
	{
		public NewHDRMergeDocumentDialog()
		{
			InitializeComponent();
			DataContext = new NewHDRMergeDocumentDialogDataSource(this);
		}

		public NewHDRMergeDocumentDialogDataSource DataSource => (NewHDRMergeDocumentDialogDataSource)DataContext;

		/// <summary>
		/// Only checks the drop with false and discards the returned paths; adding them is left to
		/// the drop handler.
		/// </summary>
		private void ImagesListBox_DragOver(object sender, DragEventArgs e)
		{
			DropWindowHelper.ValidateFileDrop(e, FileTypes.GetRasterAndRaw(true), false);
		}

		private void ImagesListBox_Drop(object sender, DragEventArgs e)
		{
			foreach (string file in DropWindowHelper.ValidateFileDrop(e, FileTypes.GetRasterAndRaw(true), true))
			{
				// Image resolves through the alias above to the type nested in the data source,
				// and each one is also given that source.
				DataSource.Images.Add(new Image(file, DataSource));
			}
		}
	}
}
