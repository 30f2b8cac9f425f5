using System;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to save the current document as a package.
    /// </summary>
    public class SaveDocumentAsPackageCommand : Velmelia.Interop.Persona.Commands.ViewCommand
    {
        /// <summary>
        /// Stays false unless set elsewhere. Callers read it through Cancelled.
        /// </summary>
        private bool m_cancelled;

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SaveDocumentAsPackageCommand()
        {
            // Starts with no cancelled save.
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
            // Packaging is refused for embedded documents, during macro recording and for
            // restricted documents.
            bool result = base.CanExecute(parameter) && !doc.IsEmbedded && !doc.IsRecordingMacro && !doc.IsRestricted;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Indicates whether the last save action was cancelled
        /// </summary>
        public bool Cancelled
        {
            get { return m_cancelled; }
        }
    }
}
