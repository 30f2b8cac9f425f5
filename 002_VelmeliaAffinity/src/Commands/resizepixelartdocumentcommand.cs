/*
 * Opens the modal pixel-art resize dialog. Unlike the canvas and document resize commands, it
 * needs only an open document and does not check for artboards or spreads.
 */
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	internal class ResizePixelArtDocumentCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			return GetCurrentDocument() != null;
		}

		public override void Execute(object parameter)
		{
			ResizePixelArtDocumentDialog resizePADialog = new ResizePixelArtDocumentDialog();
			resizePADialog.ShowDialog();
		}
	}
}
