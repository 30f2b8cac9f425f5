/*
 * Opens Windows Explorer with the current document's file selected. The command is enabled only
 * when there is a current document and its Path is neither null nor empty.
 */
using System;
using System.Diagnostics;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	public class OpenFolderInExplorerCommand : ViewCommand
	{
		public override bool CanExecute(object parameter)
		{
			return GetCurrentDocument() != null && !string.IsNullOrEmpty(GetCurrentDocument().Path);
		}
		public override void Execute(object parameter)
		{
			Document currentDocument = GetCurrentDocument();
			// Double quotes in the path are backslash-escaped, because the path is wrapped in
			// quotes inside one argument string.
			string folder = currentDocument.Path.Replace("\"", "\\\"");
			// Explorer's /select switch opens the containing folder and highlights the named file.
			Process.Start("explorer.exe", $" /select,\"{folder}\"");
		}
	}
}
