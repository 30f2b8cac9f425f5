/*
 * Opens the modal resize-document dialog. The command is enabled under the same rules as the
 * canvas resize: an open document with no artboards and no multiple spreads.
 */
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	internal class ResizeDocumentCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			Document currentDocument = GetCurrentDocument();
			return currentDocument != null &&
					!currentDocument.HasArtboards &&
					!currentDocument.HasMultipleSpreads;
		}

		public override void Execute(object parameter)
		{
			ResizeDocumentDialog resizeDialog = new ResizeDocumentDialog();
			resizeDialog.ShowDialog();
		}
	}
}
