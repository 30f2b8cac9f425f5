/*
 * Opens the resize-canvas dialog for the current document. The dialog is shown modally, and the
 * command does no resizing itself.
 */
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	internal class ResizeCanvasCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			Document currentDocument = GetCurrentDocument();
			// The command is enabled only for an open document that has no artboards and only one
			// spread.
			return currentDocument != null &&
					!currentDocument.HasArtboards &&
					!currentDocument.HasMultipleSpreads;
		}

		public override void Execute(object parameter)
		{
			ResizeCanvasDialog dialog = new ResizeCanvasDialog();
			dialog.ShowDialog();
		}
	}
}
