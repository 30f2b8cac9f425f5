using System;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to save the current spread as an Affinity document.
    /// </summary>
    public class SaveDocumentAsCommand : Velmelia.Interop.Persona.Commands.ViewCommand
    {
        private bool m_bCloseDocumentAfterSaving;
        private bool m_cancelled;

        /// <summary>
        /// Only the two-argument constructor sets this; the other constructors leave it null.
        /// </summary>
        private ApplicationTerminatorWrapper m_pApplicationTerminatorWrapper;

        /// <summary>
        /// Constructor. Creates the command.
        /// </summary>
        /// <param name="bCloseDocumentAfterSaving">True to close the document after saving</param>
        /// <param name="pApplicationTerminatorWrapper">Application terminator wrapper</param>
        public SaveDocumentAsCommand(bool bCloseDocumentAfterSaving, ApplicationTerminatorWrapper pApplicationTerminatorWrapper)
        {
            m_bCloseDocumentAfterSaving = bCloseDocumentAfterSaving;
            m_cancelled = false;
            m_pApplicationTerminatorWrapper = pApplicationTerminatorWrapper;
        }

        /// <summary>
        /// Constructor. Creates the command.
        /// </summary>
        /// <param name="bCloseDocumentAfterSaving">True to close the document after saving</param>
        public SaveDocumentAsCommand(bool bCloseDocumentAfterSaving)
        {
            // This constructor leaves the terminator wrapper null.
            m_bCloseDocumentAfterSaving = bCloseDocumentAfterSaving;
            m_cancelled = false;
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SaveDocumentAsCommand()
        {
            // Defaults to keeping the document open after saving.
            m_bCloseDocumentAfterSaving = false;
            m_cancelled = false;
        }

        /// <summary>
        /// Can the command execute? 
        /// </summary>
        /// <returns>True if the command can execute</returns>
        public override bool CanExecute(object parameter)
        {
            // A non-null parameter must be a Document, or the cast throws. A null parameter falls
            // back to the current document.
            Document doc = (Document)parameter;
            if (parameter == null)
                doc = this.GetCurrentDocument();
            // Saving is refused for embedded documents, during macro recording and for restricted
            // documents, even when the base check passes.
            bool result = base.CanExecute(parameter) && !doc.IsEmbedded && !doc.IsRecordingMacro && !doc.IsRestricted;
            // Keeps the command alive until the evaluation above has finished.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Indicates whether the last save action was cancelled
        /// </summary>
        public bool Cancelled
        {
            // Reflects the most recent save only. It is false until something sets it.
            get { return m_cancelled; }
        }
    }
}
