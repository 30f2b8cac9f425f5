/*
 * Save command for a document. Its constructors set the forced-overwrite and close-after-saving
 * flags and may also supply a terminator wrapper. CanExecute decides from the document's state
 * whether saving is offered.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
	public class SaveDocumentCommand : ViewCommand
	{
		private bool m_bSaveWithForcedOverwrite;
		private bool m_bCloseDocumentAfterSaving;
		private bool m_cancelled;
		private ApplicationTerminatorWrapper m_pApplicationTerminatorWrapper;

		/// <summary>
		/// Only this constructor stores a terminator wrapper; the other two leave that field null.
		/// </summary>
		public SaveDocumentCommand([MarshalAs(UnmanagedType.U1)] bool bSaveWithForcedOverwrite, [MarshalAs(UnmanagedType.U1)] bool bCloseDocumentAfterSaving,
								   ApplicationTerminatorWrapper pApplicationTerminatorWrapper)
		{
			m_bSaveWithForcedOverwrite = bSaveWithForcedOverwrite;
			m_bCloseDocumentAfterSaving = bCloseDocumentAfterSaving;
			m_pApplicationTerminatorWrapper = pApplicationTerminatorWrapper;
		}

		public SaveDocumentCommand([MarshalAs(UnmanagedType.U1)] bool bSaveWithForcedOverwrite, [MarshalAs(UnmanagedType.U1)] bool bCloseDocumentAfterSaving)
		{
			m_bSaveWithForcedOverwrite = bSaveWithForcedOverwrite;
			m_bCloseDocumentAfterSaving = bCloseDocumentAfterSaving;
		}

		public SaveDocumentCommand()
		{
			m_bSaveWithForcedOverwrite = false;
			m_bCloseDocumentAfterSaving = false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter)
		{
			// parameter must be null or a Document, otherwise this cast throws. A null parameter
			// falls back to the current document.
			Document currentDocument = (Document)parameter;

			if (parameter == null)
			{
				currentDocument = GetCurrentDocument();
			}

			// The base check runs first and short-circuits, so the document flags are read only if
			// it passes. The document must also need saving and must not be recording a macro,
			// restricted, embedded or a package.
			bool result = base.CanExecute(parameter) && currentDocument.NeedsSaving && !currentDocument.IsRecordingMacro && !currentDocument.IsRestricted && !currentDocument.IsEmbedded && !currentDocument.IsPackage;

			GC.KeepAlive(this);
			return result;
		}

		public bool Cancelled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_cancelled; }
		}
	}
}
