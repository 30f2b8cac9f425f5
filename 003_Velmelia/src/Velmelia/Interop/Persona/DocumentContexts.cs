using System;

namespace Velmelia.Interop.Persona
{
	public class DocumentChangedContext : DocumentNotifierBase
	{
		Document m_document;

		/// <summary> Document the event relates to. </summary>
		public Document Document { get { return m_document; } }
	}

	public class DocumentOpenedContext : DocumentOpenedBase
	{
		Document m_document;

		/// <summary> Document the event relates to. </summary>
		public Document Document { get { return m_document; } }
	}

	public class DocumentClosingContext : DocumentClosingBase
	{
		Document m_document;

		/// <summary> Document the event relates to. </summary>
		public Document Document { get { return m_document; } }
	}

	public class DocumentSavedContext : DocumentSavedBase
	{
		Document m_document;

		/// <summary> Document the event relates to. </summary>
		public Document Document { get { return m_document; } }
	}

	/// <summary>
	/// Holds a native notification pointer that Dispose clears.
	/// </summary>
	public class BrushSelectionNotificationArgs : HandledEventArgs, IDisposable
	{
		private protected unsafe BrushNewSelectionNotification* m_notification;

		void ReleaseManaged()
		{
			ReleaseNotification();
		}

		unsafe void ReleaseNotification()
		{
			m_notification = null;
		}

		/// <summary>
		/// Both paths only null the pointer, so calling Dispose again does nothing more.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				ReleaseManaged();
			else
				ReleaseNotification();
		}

		public void Dispose()
		{
			Dispose(true);
			// No finalizer is declared here, so this only matters for a subclass that adds one.
			GC.SuppressFinalize(this);
			// Keeps this object alive until disposal has finished.
			GC.KeepAlive(this);
		}
	}
	
	public class DocumentSwitchContext : DocumentSwitchBase
	{
		Document m_document;

		/// <summary> Document the event relates to. </summary>
		public Document Document { get { return m_document; } }
	}
}
