using System;
using System.Linq;

using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// MenuView item that toggles inline-in-text options
    /// </summary>
    public class InlineInTextCommand : SelectionCommand, IDisposable
    {
        /// <summary>
        /// Create a new InlineInTextCommand.
        /// </summary>
        public InlineInTextCommand()
        {
            // Subscribes so the checked state follows the current view. This handler keeps the
            // command reachable from the service until Dispose detaches it.
            this.GetService<IDocumentViewService>().CurrentViewChanged += DocumentViewService_CurrentViewChanged;
            // Keeps this instance alive until the subscription call has returned.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The finalizer passes false, so it never touches the view service. Detaching is left to
        /// an explicit Dispose call.
        /// </summary>
        ~InlineInTextCommand()
        {
            // Managed objects such as the service may already be finalized here, so only the
            // unmanaged path runs.
            Dispose(false);
        }

        /// <summary>
        /// Stops listening for changes of the current view
        /// </summary>
        private void DetachFromDocumentViewService()
        {
            // Must remove the same handler that the constructor added, or the service keeps a
            // reference to this command.
            this.GetService<IDocumentViewService>().CurrentViewChanged -= DocumentViewService_CurrentViewChanged;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Is the command checkable?
        /// </summary>
        /// <returns>true if checkable</returns>
        public override bool IsCheckable { get { return true; } }

        /// <summary>
        /// Called when the current view changed
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The arguments</param>
        public void DocumentViewService_CurrentViewChanged(object sender, DocumentViewEventArgs e)
        {
            // Recomputes the state on every view switch, because the checked value depends on
            // which view is current.
            UpdateState();
        }

        /// <summary>
        /// Gets the commands Icon Name
        /// </summary>
        public override string IconName
        {
            get
            {
                return "inlineintext";
            }
        }

        /// <summary>
        /// Releases the command
        /// </summary>
        /// <param name="disposing">True when called from Dispose</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose detaches from the service; the finalizer path skips this
            // step.
            if (disposing)
            {
                DetachFromDocumentViewService();
            }
        }

        /// <summary>
        /// Releases the command
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The handler is already detached, so the finalizer is suppressed and will not run a
            // second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
