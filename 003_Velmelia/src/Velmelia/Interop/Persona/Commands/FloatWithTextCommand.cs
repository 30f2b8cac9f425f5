/*
 * Checkable selection command with a fixed icon that refreshes its state whenever the document
 * view service reports a change of current view. It subscribes in the constructor and unsubscribes
 * only through Dispose(true), so an undisposed instance stays attached to the service's event.
 */
using Velmelia.Interop.Persona.Services;
using System;

namespace Velmelia.Interop.Persona.Commands
{
    public class FloatWithTextCommand : SelectionCommand, IDisposable
	{
        #region Constructor
		public FloatWithTextCommand() :
			base()
		{
			GetService<IDocumentViewService>().CurrentViewChanged += new DocumentViewEventHandler(DocumentViewService_CurrentViewChanged);
            GC.KeepAlive(this);		}

		private void ReleaseManaged()
		{
			// Removing a newly created delegate still works because delegates with the same target
			// and method compare equal.
			GetService<IDocumentViewService>().CurrentViewChanged -= new DocumentViewEventHandler(DocumentViewService_CurrentViewChanged);
            GC.KeepAlive(this);		}
		#endregion

        #region Properties
        public override bool IsCheckable { get { return true; } }
        #endregion

		#region Event Handlers
        public void DocumentViewService_CurrentViewChanged(object sender, DocumentViewEventArgs e)
        {
            // Update the current state
            UpdateState();
        }
		#endregion

		#region Icon
		public override string IconName
		{
			get { return "floatwithtext"; }
		}
		#endregion

		#region IDisposable Members
		private void ReleaseUnmanaged()
		{
		}

		/// <summary>
		/// Dispose(false) only calls the empty ReleaseUnmanaged, so only Dispose(true) detaches the
		/// handler.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseManaged();
			}
			else
			{
				ReleaseUnmanaged();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
            GC.KeepAlive(this);		}
		#endregion
	}
}
