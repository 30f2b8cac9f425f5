/*
 * Exposes the service's document, publishing and cloud-session notifications as events, and gives
 * each one a protected raise_ method that fires it. Every event here uses explicit add and remove
 * accessors marked Synchronized, so subscribing and unsubscribing on one instance happen one at a
 * time under that instance's lock. Each raise method reads the backing delegate field once into a
 * local, checks it for null and invokes it on the calling thread. The private delegate fields are
 * the only shared state: the accessors replace them with newly combined delegates, and the raise
 * methods only read them.
 */
using System;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Services
{
	public partial class InteropService : IService, IDisposable
	{

		/// <summary>
		/// Fires the section-added notification with the caller's sender and arguments unchanged.
		/// When no handler is attached, it returns without doing anything, so callers need no null
		/// guard of their own.
		/// </summary>
		protected void raise_DocumentSectionAddedNotification(object sender, DocumentSectionAddedNotificationEventArgs e)
		{
			// The field is read once into a local so that the null check and the call see the same
			// delegate. If the field were read twice and another thread removed the last handler
			// in between, the second read would be null and the call would throw
			// NullReferenceException.
			DocumentSectionAddedNotificationHandler handler = documentSectionAddedHandler;
			// Handlers run synchronously on the raising thread, in the order they were added. If
			// one throws, the handlers after it are skipped and the exception reaches whoever
			// called this raise method.
			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Custom accessors keep subscriptions in a private delegate field instead of a
		/// compiler-generated one. That lets the matching raise method read the field directly.
		/// </summary>
		public event DocumentSectionChangedNotificationHandler DocumentSectionChangedNotification
		{
			// Synchronized makes the accessor take the instance's lock, so two threads adding at
			// once cannot both read the old delegate and lose one of the combined results. Because
			// += builds a new delegate rather than changing the old one, a raise already running
			// keeps its own snapshot.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { documentSectionChangedSubscribers += value; }
			// Removing a handler that was never added leaves the field unchanged. If the same
			// handler was added twice, one removal drops only its last occurrence, so it still
			// fires once per raise.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { documentSectionChangedSubscribers -= value; }
		}

		/// <summary>
		/// This method is protected, so derived classes can fire the event as well. The sender is
		/// passed through exactly as given and need not be this service.
		/// </summary>
		protected void raise_DocumentSectionChangedNotification(object sender, DocumentSectionChangedNotificationEventArgs e)
		{
			DocumentSectionChangedNotificationHandler handler = documentSectionChangedSubscribers;
			// Adding the same handler twice makes it run twice per raise, because the combined
			// delegate keeps both entries.
			if (handler != null)
				handler(sender, e);
		}

		public event PageStructureChangedNotificationHandler PageStructureChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { pageStructureChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { pageStructureChangedHandler -= value; }
		}

		/// <summary>
		/// Removing the last handler sets the field back to null, which is the case the check below
		/// skips.
		/// </summary>
		protected void raise_PageStructureChangedNotification(object sender, PageStructureChangedNotificationEventArgs e)
		{
			// Handlers added while a raise is already running are not called by that raise,
			// because the method holds the delegate it read before the change.
			PageStructureChangedNotificationHandler handler = pageStructureChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event TocChangedNotificationHandler TocChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { tocChangedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { tocChangedSubscribers -= value; }
		}

		/// <summary>
		/// The raise method takes no lock, unlike the accessors. A handler removed on another
		/// thread just after the local copy was taken can still be called once more from that copy.
		/// </summary>
		protected void raise_TocChangedNotification(object sender, TocChangedNotificationEventArgs e)
		{
			TocChangedNotificationHandler handler = tocChangedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event IndexTopicsChangedNotificationHandler IndexTopicsChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { indexTopicsChangedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { indexTopicsChangedSubscribers -= value; }
		}

		/// <summary>
		/// Handlers are called on whatever thread calls this method. A handler that needs a
		/// particular thread must switch to it itself.
		/// </summary>
		protected void raise_IndexTopicsChangedNotification(object sender, IndexTopicsChangedNotificationEventArgs e)
		{
			IndexTopicsChangedNotificationHandler handler = indexTopicsChangedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event IndexUpdatedNotificationHandler IndexUpdatedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { indexUpdatedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { indexUpdatedSubscribers -= value; }
		}

		/// <summary>
		/// A handler that unsubscribes itself while running does not stop the other handlers in the
		/// current snapshot from being called.
		/// </summary>
		protected void raise_IndexUpdatedNotification(object sender, IndexUpdatedNotificationEventArgs e)
		{
			IndexUpdatedNotificationHandler handler = indexUpdatedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event DocumentViewModelChangedNotificationHandler DocumentViewModelChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { documentViewModelChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { documentViewModelChangedHandler -= value; }
		}

		protected void raise_DocumentViewModelChangedNotification(object sender, DocumentViewModelChangedNotificationEventArgs e)
		{
			DocumentViewModelChangedNotificationHandler handler = documentViewModelChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event PreflightResultsUpdatedNotificationHandler PreflightResultsUpdatedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { preflightResultsUpdatedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { preflightResultsUpdatedHandler -= value; }
		}

		/// <summary>
		/// The event arguments object is shared by every handler in the list. A change one handler
		/// makes to it is visible to the handlers called after it.
		/// </summary>
		protected void raise_PreflightResultsUpdatedNotification(object sender, PreflightResultsUpdatedNotificationEventArgs e)
		{
			PreflightResultsUpdatedNotificationHandler handler = preflightResultsUpdatedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event PreflightProfileChangedNotificationHandler PreflightProfileChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { preflightProfileChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { preflightProfileChangedHandler -= value; }
		}

		protected void raise_PreflightProfileChangedNotification(object sender, PreflightProfileChangedNotificationEventArgs e)
		{
			PreflightProfileChangedNotificationHandler handler = preflightProfileChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event GlobalColourChangedNotificationHandler GlobalColourChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { globalColourChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { globalColourChangedHandler -= value; }
		}

		protected void raise_GlobalColourChangedNotification(object sender, GlobalColourChangedNotificationEventArgs e)
		{
			GlobalColourChangedNotificationHandler handler = globalColourChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event DataMergeOptionsChangedNotificationHandler DataMergeOptionsChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { dataMergeOptionsChangedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { dataMergeOptionsChangedSubscribers -= value; }
		}

		/// <summary>
		/// Nothing here catches exceptions, so a failing handler turns a notification into an
		/// exception at the raising call site.
		/// </summary>
		protected void raise_DataMergeOptionsChangedNotification(object sender, DataMergeOptionsChangedNotificationEventArgs e)
		{
			DataMergeOptionsChangedNotificationHandler handler = dataMergeOptionsChangedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event UnpackageDocumentNotificationHandler UnpackageDocumentNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { unpackageDocumentHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { unpackageDocumentHandler -= value; }
		}

		protected void raise_UnpackageDocumentNotification(object sender, UnpackageDocumentNotificationEventArgs e)
		{
			UnpackageDocumentNotificationHandler handler = unpackageDocumentHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event PackageSaveFailedNotificationHandler PackageSaveFailedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { packageSaveFailedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { packageSaveFailedSubscribers -= value; }
		}

		/// <summary>
		/// Any exception thrown by a subscriber to this failure notification propagates into the
		/// code that is reporting the save failure.
		/// </summary>
		protected void raise_PackageSaveFailedNotification(object sender, PackageSaveFailedNotificationEventArgs e)
		{
			PackageSaveFailedNotificationHandler handler = packageSaveFailedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event PropertyCollectionChangeNotificationHandler PropertyCollectionChangeNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { propertyCollectionChangeHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { propertyCollectionChangeHandler -= value; }
		}

		protected void raise_PropertyCollectionChangeNotification(object sender, PropertyCollectionChangeNotificationEventArgs e)
		{
			PropertyCollectionChangeNotificationHandler handler = propertyCollectionChangeHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event LinkedServicesChangedNotificationHandler LinkedServicesChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { linkedServicesChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { linkedServicesChangedHandler -= value; }
		}

		protected void raise_LinkedServicesChangedNotification(object sender, LinkedServicesChangedNotificationEventArgs e)
		{
			LinkedServicesChangedNotificationHandler handler = linkedServicesChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event AnalyticsEventNotificationHandler AnalyticsEventNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { analyticsEventHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { analyticsEventHandler -= value; }
		}

		protected void raise_AnalyticsEventNotification(object sender, AnalyticsEventNotificationEventArgs e)
		{
			AnalyticsEventNotificationHandler handler = analyticsEventHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BrushNewSelectionNotificationHandler BrushNewSelectionNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { brushNewSelectionSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { brushNewSelectionSubscribers -= value; }
		}

		protected void raise_BrushNewSelectionNotification(object sender, BrushNewSelectionNotificationEventArgs e)
		{
			BrushNewSelectionNotificationHandler handler = brushNewSelectionSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// The auth status, session-started and setting-changed events stand alone. The ping, auth
		/// URL and begin, verify and end session events that follow come in pairs, with one event
		/// for success and one for failure.
		/// </summary>
		public event CloudSvcsAuthStatusChangedHandler CloudSvcsAuthStatusChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsAuthStatusChangedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsAuthStatusChangedSubscribers -= value; }
		}

		protected void raise_CloudSvcsAuthStatusChanged(object sender, CloudSvcsAuthStatusChangedEventArgs e)
		{
			CloudSvcsAuthStatusChangedHandler handler = cloudSvcsAuthStatusChangedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsAuthSessionStartedHandler CloudSvcsAuthSessionStarted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsAuthSessionStartedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsAuthSessionStartedSubscribers -= value; }
		}

		protected void raise_CloudSvcsAuthSessionStarted(object sender, CloudSvcsAuthSessionStartedEventArgs e)
		{
			CloudSvcsAuthSessionStartedHandler handler = cloudSvcsAuthSessionStartedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsSettingChangedHandler CloudSvcsSettingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsSettingChangedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsSettingChangedSubscribers -= value; }
		}

		protected void raise_CloudSvcsSettingChanged(object sender, CloudSvcsSettingChangedEventArgs e)
		{
			CloudSvcsSettingChangedHandler handler = cloudSvcsSettingChangedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Complete and Failed are separate events with separate fields. A subscriber that wants
		/// every outcome of a ping must attach to both.
		/// </summary>
		public event CloudSvcsPingCompleteHandler CloudSvcsPingComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsPingCompleteHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsPingCompleteHandler -= value; }
		}

		protected void raise_CloudSvcsPingComplete(object sender, CloudSvcsPingCompleteEventArgs e)
		{
			CloudSvcsPingCompleteHandler handler = cloudSvcsPingCompleteHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsPingFailedHandler CloudSvcsPingFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsPingFailedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsPingFailedSubscribers -= value; }
		}

		protected void raise_CloudSvcsPingFailed(object sender, CloudSvcsPingFailedEventArgs e)
		{
			CloudSvcsPingFailedHandler handler = cloudSvcsPingFailedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsGetAuthUrlSucceededHandler CloudSvcsGetAuthUrlSucceeded
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsGetAuthUrlSucceededSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsGetAuthUrlSucceededSubscribers -= value; }
		}

		/// <summary>
		/// Only the succeeded path goes through this method. The failed path has its own event and
		/// raise method, and neither calls the other.
		/// </summary>
		protected void raise_CloudSvcsGetAuthUrlSucceeded(object sender, CloudSvcsGetAuthUrlSucceededEventArgs e)
		{
			CloudSvcsGetAuthUrlSucceededHandler handler = cloudSvcsGetAuthUrlSucceededSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsGetAuthUrlFailedHandler CloudSvcsGetAuthUrlFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsGetAuthUrlFailedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsGetAuthUrlFailedSubscribers -= value; }
		}

		protected void raise_CloudSvcsGetAuthUrlFailed(object sender, CloudSvcsGetAuthUrlFailedEventArgs e)
		{
			CloudSvcsGetAuthUrlFailedHandler handler = cloudSvcsGetAuthUrlFailedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Subscribing to begin-session results does not subscribe to the verify or end results.
		/// Each of those six events has its own field and accessors.
		/// </summary>
		public event CloudSvcsBeginSessionCompleteHandler CloudSvcsBeginSessionComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsBeginSessionCompleteSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsBeginSessionCompleteSubscribers -= value; }
		}

		protected void raise_CloudSvcsBeginSessionComplete(object sender, CloudSvcsBeginSessionCompleteEventArgs e)
		{
			CloudSvcsBeginSessionCompleteHandler handler = cloudSvcsBeginSessionCompleteSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsBeginSessionFailedHandler CloudSvcsBeginSessionFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsBeginSessionFailedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsBeginSessionFailedSubscribers -= value; }
		}

		protected void raise_CloudSvcsBeginSessionFailed(object sender, CloudSvcsBeginSessionFailedEventArgs e)
		{
			CloudSvcsBeginSessionFailedHandler handler = cloudSvcsBeginSessionFailedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsVerifySessionCompleteHandler CloudSvcsVerifySessionComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsVerifySessionCompleteSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsVerifySessionCompleteSubscribers -= value; }
		}

		/// <summary>
		/// A verify result with no subscribers is dropped here without a trace. Nothing records it
		/// for handlers that attach later.
		/// </summary>
		protected void raise_CloudSvcsVerifySessionComplete(object sender, CloudSvcsVerifySessionCompleteEventArgs e)
		{
			CloudSvcsVerifySessionCompleteHandler handler = cloudSvcsVerifySessionCompleteSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsVerifySessionFailedHandler CloudSvcsVerifySessionFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsVerifySessionFailedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsVerifySessionFailedSubscribers -= value; }
		}

		protected void raise_CloudSvcsVerifySessionFailed(object sender, CloudSvcsVerifySessionFailedEventArgs e)
		{
			CloudSvcsVerifySessionFailedHandler handler = cloudSvcsVerifySessionFailedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsEndSessionCompleteHandler CloudSvcsEndSessionComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsEndSessionCompleteSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsEndSessionCompleteSubscribers -= value; }
		}

		protected void raise_CloudSvcsEndSessionComplete(object sender, CloudSvcsEndSessionCompleteEventArgs e)
		{
			CloudSvcsEndSessionCompleteHandler handler = cloudSvcsEndSessionCompleteSubscribers;
			if (handler != null)
				handler(sender, e);
		}

		public event CloudSvcsEndSessionFailedHandler CloudSvcsEndSessionFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cloudSvcsEndSessionFailedSubscribers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cloudSvcsEndSessionFailedSubscribers -= value; }
		}

		/// <summary>
		/// Like every raise method in this file, it returns nothing, so the caller cannot tell
		/// whether any handler was attached or ran.
		/// </summary>
		protected void raise_CloudSvcsEndSessionFailed(object sender, CloudSvcsEndSessionFailedEventArgs e)
		{
			CloudSvcsEndSessionFailedHandler handler = cloudSvcsEndSessionFailedSubscribers;
			if (handler != null)
				handler(sender, e);
		}

	}

}
