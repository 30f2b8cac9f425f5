/*
 * Exposes a set of notification events, each stored in its own multicast delegate field and fired
 * by a matching protected raise_ method. Subscribing and unsubscribing go through custom add and
 * remove accessors. These accessors take the instance lock and rebuild the field with
 * Delegate.Combine or Delegate.Remove. Raising reads the field once without the lock and calls
 * that snapshot synchronously on the calling thread, passing sender and arguments through
 * unchanged. Each event here repeats this shape, so a change to the locking or raising rule has to
 * be made to all of them alike.
 */
namespace Velmelia.Interop.Persona.Services
{
	using System;
	using System.Runtime.CompilerServices;
	using Velmelia.Interop.Persona;

	/// <summary>
	/// Provides the interop notification service
	/// </summary>
	public partial class InteropService : IService, IDisposable
	{
		/// <summary>
		/// Notification indicating that the document has generated new thumbnails.
		/// </summary>
		public event DocumentNewThumbnailsNotificationHandler DocumentNewThumbnailsNotification
		{
			// MethodImplOptions.Synchronized on an instance accessor locks on this object itself,
			// so each add and remove accessor here serialises on one monitor; outside code that
			// does lock(service) also blocks subscribers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine returns a new invocation list rather than changing the old one,
				// and Combine(null, h) yields h, so the first subscriber needs no special case.
				// Adding h1 and then h2 makes the field [h1, h2], and a raise calls h1 first.
				this.documentNewThumbnailsHandler = (DocumentNewThumbnailsNotificationHandler)Delegate.Combine(this.documentNewThumbnailsHandler, value);
				// GC.KeepAlive only keeps the instance reachable up to this point; it does not
				// touch the subscriber list.
				GC.KeepAlive(this);
			}
			// Remove takes the same instance lock as add, so an add and a remove racing on two
			// threads cannot both read the old list and lose one of the two writes.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove drops the last matching entry, so with [h, h] one remove leaves
				// [h]. Removing a handler that was never added, or null, returns the list
				// unchanged, and removing the only handler sets the field to null.
				this.documentNewThumbnailsHandler = (DocumentNewThumbnailsNotificationHandler)Delegate.Remove(this.documentNewThumbnailsHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Protected, so only this class and derived types can fire the event; both arguments are
		/// handed to the subscribers as given, with no null check.
		/// </summary>
		[SpecialName]
		protected void raise_DocumentNewThumbnailsNotification(object sender, DocumentNewThumbnailsNotificationEventArgs e)
		{
			// Delegates are immutable, so this local keeps the list as it was at this moment. A
			// handler removed on another thread after this read is still called once in this
			// raise.
			DocumentNewThumbnailsNotificationHandler a = this.documentNewThumbnailsHandler;
			// With no subscribers the field is null and the raise does nothing; without this check
			// an unsubscribed event would throw NullReferenceException.
			if (a != null)
			{
				// Handlers run one after another on the raising thread, in the order they were
				// added. If one throws, later handlers are skipped and the exception reaches the
				// caller of the raise method.
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that a document was saved.
		/// </summary>
		public event DocumentSaveNotificationHandler DocumentSaveNotification
		{
			// No lock is held while handlers run, so a handler that subscribes or unsubscribes
			// during a raise takes this lock without contending with the raise itself.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Passing null as value leaves the field unchanged, since Delegate.Combine(x,
				// null) returns x.
				this.documentSaveHandler = (DocumentSaveNotificationHandler)Delegate.Combine(this.documentSaveHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove matches by delegate equality, meaning the same method on the
				// same target. A newly created lambda that captures different state finds no match
				// and leaves the list as it was.
				this.documentSaveHandler = (DocumentSaveNotificationHandler)Delegate.Remove(this.documentSaveHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_DocumentSaveNotification(object sender, DocumentSaveNotificationEventArgs e)
		{
			// A handler that unsubscribes itself during this raise does not stop the rest of the
			// captured list from running; the change shows only on the next raise.
			DocumentSaveNotificationHandler a = this.documentSaveHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the snapshot has been changed.
		/// </summary>
		public event DocumentSnapshotChangedNotificationHandler DocumentSnapshotChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Trace: the field starts null. Adding h1 gives h1, adding h2 gives [h1, h2],
				// removing h1 gives h2, and removing h2 sets it back to null, after which the
				// raise method calls nothing.
				this.documentSnapshotChangedHandler = (DocumentSnapshotChangedNotificationHandler)Delegate.Combine(this.documentSnapshotChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.documentSnapshotChangedHandler = (DocumentSnapshotChangedNotificationHandler)Delegate.Remove(this.documentSnapshotChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_DocumentSnapshotChangedNotification(object sender, DocumentSnapshotChangedNotificationEventArgs e)
		{
			// Loading a reference field is atomic, so this local holds the list from either before
			// or after a concurrent add or remove, never a half-built one.
			DocumentSnapshotChangedNotificationHandler a = this.documentSnapshotChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that document structure has changed.
		/// </summary>
		public event DocumentStructureChangedNotificationHandler DocumentStructureChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.documentStructureChangedHandler = (DocumentStructureChangedNotificationHandler)Delegate.Combine(this.documentStructureChangedHandler, value);
				GC.KeepAlive(this);
			}
			// The monitor is held across the read of the field, the Remove call and the store,
			// which makes each update one indivisible step.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.documentStructureChangedHandler = (DocumentStructureChangedNotificationHandler)Delegate.Remove(this.documentStructureChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_DocumentStructureChangedNotification(object sender, DocumentStructureChangedNotificationEventArgs e)
		{
			DocumentStructureChangedNotificationHandler a = this.documentStructureChangedHandler;
			if (a != null)
			{
				// The call is synchronous: raise_DocumentStructureChangedNotification returns only
				// after each subscriber in the snapshot has returned or one has thrown.
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the document has changed from/to having transparency.
		/// </summary>
		public event DocumentTransparencyChangedNotificationHandler DocumentTransparencyChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The field documentTransparencyChangedHandler holds the transparency subscribers. Add and remove must always go
				// through this accessor so that the lock covers every write to it.
				this.documentTransparencyChangedHandler = (DocumentTransparencyChangedNotificationHandler)Delegate.Combine(this.documentTransparencyChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// A remove here does not affect a raise already running on another thread; that
				// raise keeps calling the list it captured before this write.
				this.documentTransparencyChangedHandler = (DocumentTransparencyChangedNotificationHandler)Delegate.Remove(this.documentTransparencyChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_DocumentTransparencyChangedNotification(object sender, DocumentTransparencyChangedNotificationEventArgs e)
		{
			// Reading documentTransparencyChangedHandler into a local gives the same snapshot rule as the other raise methods.
			DocumentTransparencyChangedNotificationHandler a = this.documentTransparencyChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the document unit has changed
		/// </summary>
		public event DocumentUnitChangedNotificationHandler DocumentUnitChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Subscribing one handler twice is accepted. The list holds it twice, each raise
				// calls it twice, and it takes two removes to drop it completely.
				this.documentUnitChangedHandler = (DocumentUnitChangedNotificationHandler)Delegate.Combine(this.documentUnitChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.documentUnitChangedHandler = (DocumentUnitChangedNotificationHandler)Delegate.Remove(this.documentUnitChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_DocumentUnitChangedNotification(object sender, DocumentUnitChangedNotificationEventArgs e)
		{
			// Subscribers run in the order they were added, because Combine appends value after
			// the existing entries.
			DocumentUnitChangedNotificationHandler a = this.documentUnitChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Indicates that the waveform associated with the document has changed
		/// </summary>
		public event DocumentWaveformChangedNotificationHandler DocumentWaveformChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The cast back from Delegate cannot fail, because delegate types are sealed: a
				// non-null value has exactly the field's type, and Combine returns that type.
				this.documentWaveformChangedHandler = (DocumentWaveformChangedNotificationHandler)Delegate.Combine(this.documentWaveformChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.documentWaveformChangedHandler = (DocumentWaveformChangedNotificationHandler)Delegate.Remove(this.documentWaveformChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_DocumentWaveformChangedNotification(object sender, DocumentWaveformChangedNotificationEventArgs e)
		{
			DocumentWaveformChangedNotificationHandler a = this.documentWaveformChangedHandler;
			if (a != null)
			{
				// Exceptions from a handler are not caught here, so they surface in whatever code
				// called raise_DocumentWaveformChangedNotification.
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the document should do a re-find operation.
		/// </summary>
		public event DoRefindNotificationHandler DoRefindNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.doRefindHandler = (DoRefindNotificationHandler)Delegate.Combine(this.doRefindHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing from an event with no subscribers is harmless: Delegate.Remove(null,
				// value) returns null and the field stays null.
				this.doRefindHandler = (DoRefindNotificationHandler)Delegate.Remove(this.doRefindHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_DoRefindNotification(object sender, DoRefindNotificationEventArgs e)
		{
			// The sender is forwarded exactly as the caller passed it and need not be this
			// service, so handlers should take it from the argument.
			DoRefindNotificationHandler a = this.doRefindHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the draw order has changed.
		/// </summary>
		public event DrawOrderChangedNotificationHandler DrawOrderChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// When value is itself a multicast delegate, Combine appends all of its entries,
				// so one add can subscribe several handlers at once.
				this.drawOrderChangedHandler = (DrawOrderChangedNotificationHandler)Delegate.Combine(this.drawOrderChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.drawOrderChangedHandler = (DrawOrderChangedNotificationHandler)Delegate.Remove(this.drawOrderChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_DrawOrderChangedNotification(object sender, DrawOrderChangedNotificationEventArgs e)
		{
			DrawOrderChangedNotificationHandler a = this.drawOrderChangedHandler;
			if (a != null)
			{
				// With [h1, h2, h3], if h2 throws, h3 is not called in that raise and the
				// exception propagates out of raise_DrawOrderChangedNotification.
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that a document's editability has changed
		/// </summary>
		public event EditabilityChangedNotificationHandler EditabilityChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Because the lock is the instance itself, code elsewhere that holds lock(service)
				// for a long time delays this subscription until it releases the lock.
				this.editabilityChangedHandler = (EditabilityChangedNotificationHandler)Delegate.Combine(this.editabilityChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.editabilityChangedHandler = (EditabilityChangedNotificationHandler)Delegate.Remove(this.editabilityChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_EditabilityChangedNotification(object sender, EditabilityChangedNotificationEventArgs e)
		{
			EditabilityChangedNotificationHandler a = this.editabilityChangedHandler;
			if (a != null)
			{
				// Handlers run on whichever thread calls the raise method; nothing here moves them
				// to another thread or context.
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that a layer description in a document has been edited
		/// </summary>
		public event EditLayerDescriptionNotificationHandler EditLayerDescriptionNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.editLayerDescriptionHandler = (EditLayerDescriptionNotificationHandler)Delegate.Combine(this.editLayerDescriptionHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// When value is a multicast delegate, Remove takes it out only where its entries
				// appear as a contiguous run in the field's list; otherwise the list is unchanged.
				this.editLayerDescriptionHandler = (EditLayerDescriptionNotificationHandler)Delegate.Remove(this.editLayerDescriptionHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_EditLayerDescriptionNotification(object sender, EditLayerDescriptionNotificationEventArgs e)
		{
			// The raise method is not synchronized, so two threads may raise this event at once,
			// and one handler may then run on both threads concurrently.
			EditLayerDescriptionNotificationHandler a = this.editLayerDescriptionHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification that indicates a text style has been edited.
		/// </summary>
		public event EditTextStyleNotificationHandler EditTextStyleNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Each add builds a new invocation list and leaves the old one untouched, which is
				// what keeps the unlocked snapshots in the raise methods consistent.
				this.editTextStyleHandler = (EditTextStyleNotificationHandler)Delegate.Combine(this.editTextStyleHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.editTextStyleHandler = (EditTextStyleNotificationHandler)Delegate.Remove(this.editTextStyleHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_EditTextStyleNotification(object sender, EditTextStyleNotificationEventArgs e)
		{
			EditTextStyleNotificationHandler a = this.editTextStyleHandler;
			if (a != null)
			{
				// The arguments object is passed on unchecked; if a caller passes null, each
				// handler receives null.
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the document has changed from/to having embedded assets.
		/// </summary>
		public event EmbeddedAssetsChangedNotificationHandler EmbeddedAssetsChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The field embeddedAssetsChangedHandler holds the embedded-assets subscribers. It is written only inside
				// the locked accessors.
				this.embeddedAssetsChangedHandler = (EmbeddedAssetsChangedNotificationHandler)Delegate.Combine(this.embeddedAssetsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// After the last subscriber is removed the field is null again, and
				// raise_EmbeddedAssetsChangedNotification does nothing until the next add.
				this.embeddedAssetsChangedHandler = (EmbeddedAssetsChangedNotificationHandler)Delegate.Remove(this.embeddedAssetsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_EmbeddedAssetsChangedNotification(object sender, EmbeddedAssetsChangedNotificationEventArgs e)
		{
			// Reading embeddedAssetsChangedHandler once into a local guards against a concurrent remove nulling it before
			// the call.
			EmbeddedAssetsChangedNotificationHandler a = this.embeddedAssetsChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that load progress has completed.
		/// </summary>
		public event EndLoadProgressNotificationHandler EndLoadProgressNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// A handler of this event that subscribes another handler during a raise changes
				// only the field; the raise in progress does not call the new handler.
				this.endLoadProgressHandler = (EndLoadProgressNotificationHandler)Delegate.Combine(this.endLoadProgressHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.endLoadProgressHandler = (EndLoadProgressNotificationHandler)Delegate.Remove(this.endLoadProgressHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_EndLoadProgressNotification(object sender, EndLoadProgressNotificationEventArgs e)
		{
			EndLoadProgressNotificationHandler a = this.endLoadProgressHandler;
			if (a != null)
			{
				// The raising thread waits for each handler in turn, so a slow handler delays the
				// handlers after it and the return of the raise method.
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that progress has completed.
		/// </summary>
		public event EndProgressNotificationHandler EndProgressNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// For an instance method, the Synchronized lock is this object, not the type, so
				// separate service instances do not block each other's subscriptions.
				this.endProgressHandler = (EndProgressNotificationHandler)Delegate.Combine(this.endProgressHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.endProgressHandler = (EndProgressNotificationHandler)Delegate.Remove(this.endProgressHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_EndProgressNotification(object sender, EndProgressNotificationEventArgs e)
		{
			// The local is the only reference used for both the null test and the call; reading
			// the field twice would reopen the race that the snapshot closes.
			EndProgressNotificationHandler a = this.endProgressHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the currently-selected objects must become visible
		/// </summary>
		public event EnsureSelectionVisibleNotificationHandler EnsureSelectionVisibleNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The field is replaced, not edited, so another reference to the old list keeps
				// its old contents after this add.
				this.ensureSelectionVisibleHandler = (EnsureSelectionVisibleNotificationHandler)Delegate.Combine(this.ensureSelectionVisibleHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.ensureSelectionVisibleHandler = (EnsureSelectionVisibleNotificationHandler)Delegate.Remove(this.ensureSelectionVisibleHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_EnsureSelectionVisibleNotification(object sender, EnsureSelectionVisibleNotificationEventArgs e)
		{
			EnsureSelectionVisibleNotificationHandler a = this.ensureSelectionVisibleHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the EPub cover info has changed
		/// </summary>
		public event EPubCoverInfoChangedNotificationHandler EPubCoverInfoChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The field epubCoverInfoChangedHandler holds the EPub cover-info subscribers, guarded by the instance
				// lock.
				this.epubCoverInfoChangedHandler = (EPubCoverInfoChangedNotificationHandler)Delegate.Combine(this.epubCoverInfoChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removal keeps the order of the rest: removing h from [h1, h, h2] leaves [h1,
				// h2].
				this.epubCoverInfoChangedHandler = (EPubCoverInfoChangedNotificationHandler)Delegate.Remove(this.epubCoverInfoChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_EPubCoverInfoChangedNotification(object sender, EPubCoverInfoChangedNotificationEventArgs e)
		{
			// This is a snapshot of epubCoverInfoChangedHandler taken without the lock.
			EPubCoverInfoChangedNotificationHandler a = this.epubCoverInfoChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the EXIF data changed
		/// </summary>
		public event EXIFDataChangedNotificationHandler EXIFDataChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The lock does not cover the raise, so an add racing with
				// raise_EXIFDataChangedNotification may or may not be seen by that raise,
				// depending on which reads the field first.
				this.exifDataChangedHandler = (EXIFDataChangedNotificationHandler)Delegate.Combine(this.exifDataChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exifDataChangedHandler = (EXIFDataChangedNotificationHandler)Delegate.Remove(this.exifDataChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_EXIFDataChangedNotification(object sender, EXIFDataChangedNotificationEventArgs e)
		{
			EXIFDataChangedNotificationHandler a = this.exifDataChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification concerning the include in export state of an exportable file export.
		/// </summary>
		public event ExportableFileExportIncludeInExportNotificationHandler ExportableFileExportIncludeInExportNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// There is no separate subscriber count; testing the field for null, as the raise
				// method does, is the only way this code tells whether anyone listens.
				this.exportableFileIncludeInExportHandler = (ExportableFileExportIncludeInExportNotificationHandler)Delegate.Combine(this.exportableFileIncludeInExportHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exportableFileIncludeInExportHandler = (ExportableFileExportIncludeInExportNotificationHandler)Delegate.Remove(this.exportableFileIncludeInExportHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportableFileExportIncludeInExportNotification(object sender, ExportableFileExportIncludeInExportNotificationEventArgs e)
		{
			ExportableFileExportIncludeInExportNotificationHandler a = this.exportableFileIncludeInExportHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the ExportArticles on the current document's config have changed.
		/// </summary>
		public event ExportArticlesChangedNotificationHandler ExportArticlesChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Each subscription holds a strong reference to its handler's target, so a
				// subscribed object stays reachable as long as this service does, unless it is
				// removed.
				this.exportArticlesChangedHandler = (ExportArticlesChangedNotificationHandler)Delegate.Combine(this.exportArticlesChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exportArticlesChangedHandler = (ExportArticlesChangedNotificationHandler)Delegate.Remove(this.exportArticlesChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportArticlesChangedNotification(object sender, ExportArticlesChangedNotificationEventArgs e)
		{
			ExportArticlesChangedNotificationHandler a = this.exportArticlesChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that batch export description builder data has changed
		/// </summary>
		public event ExportBatchDescriptionBuilderChangedNotificationHandler ExportBatchDescriptionBuilderChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The field exportBatchDescriptionBuilderChangedHandler holds the batch description builder subscribers and is written
				// only here and in remove.
				this.exportBatchDescriptionBuilderChangedHandler = (ExportBatchDescriptionBuilderChangedNotificationHandler)Delegate.Combine(this.exportBatchDescriptionBuilderChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// If value is the only entry left, Remove returns null rather than an empty list,
				// and the null test in the raise method relies on that.
				this.exportBatchDescriptionBuilderChangedHandler = (ExportBatchDescriptionBuilderChangedNotificationHandler)Delegate.Remove(this.exportBatchDescriptionBuilderChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportBatchDescriptionBuilderChangedNotification(object sender, ExportBatchDescriptionBuilderChangedNotificationEventArgs e)
		{
			// This is a snapshot of exportBatchDescriptionBuilderChangedHandler for an unlocked raise.
			ExportBatchDescriptionBuilderChangedNotificationHandler a = this.exportBatchDescriptionBuilderChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that an export book has completed.
		/// </summary>
		public event ExportBookCompleteNotificationHandler ExportBookCompleteNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The same lock guards every event's field, so adding to this event waits behind
				// an add or remove in progress on any other event of the same instance.
				this.exportBookCompleteHandler = (ExportBookCompleteNotificationHandler)Delegate.Combine(this.exportBookCompleteHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exportBookCompleteHandler = (ExportBookCompleteNotificationHandler)Delegate.Remove(this.exportBookCompleteHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportBookCompleteNotification(object sender, ExportBookCompleteNotificationEventArgs e)
		{
			ExportBookCompleteNotificationHandler a = this.exportBookCompleteHandler;
			if (a != null)
			{
				// Once this call returns, every handler in the snapshot has finished; the raise
				// does not queue or defer any of them.
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that a document has finished exporting.
		/// </summary>
		public event ExportCompleteNotificationHandler ExportCompleteNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Adding inside a handler that is running under a raise from this thread takes the
				// lock normally, since the raise path holds no monitor.
				this.exportCompleteHandler = (ExportCompleteNotificationHandler)Delegate.Combine(this.exportCompleteHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exportCompleteHandler = (ExportCompleteNotificationHandler)Delegate.Remove(this.exportCompleteHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportCompleteNotification(object sender, ExportCompleteNotificationEventArgs e)
		{
			ExportCompleteNotificationHandler a = this.exportCompleteHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that a document's export config has changed.
		/// </summary>
		public event ExportConfigChangedNotificationHandler ExportConfigChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combine(null, value) returns value itself, so after the first add the field
				// holds the very delegate the subscriber passed.
				this.exportConfigChangedHandler = (ExportConfigChangedNotificationHandler)Delegate.Combine(this.exportConfigChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exportConfigChangedHandler = (ExportConfigChangedNotificationHandler)Delegate.Remove(this.exportConfigChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportConfigChangedNotification(object sender, ExportConfigChangedNotificationEventArgs e)
		{
			// Handlers added after this read, even on the same thread, are not called in this
			// raise.
			ExportConfigChangedNotificationHandler a = this.exportConfigChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the current document's export description builder descriptions have changed
		/// </summary>
		public event ExportDescriptionBuilderChangedNotificationHandler ExportDescriptionBuilderChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The event keyword with explicit accessors means outside code can only add or
				// remove; it cannot read, clear or invoke this field directly.
				this.exportDescriptionBuilderChangedHandler = (ExportDescriptionBuilderChangedNotificationHandler)Delegate.Combine(this.exportDescriptionBuilderChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exportDescriptionBuilderChangedHandler = (ExportDescriptionBuilderChangedNotificationHandler)Delegate.Remove(this.exportDescriptionBuilderChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportDescriptionBuilderChangedNotification(object sender, ExportDescriptionBuilderChangedNotificationEventArgs e)
		{
			ExportDescriptionBuilderChangedNotificationHandler a = this.exportDescriptionBuilderChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the ExportFormats on the current document's config have changed
		/// </summary>
		public event ExportFormatsChangedNotificationHandler ExportFormatsChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// A subscriber passing the same delegate it later removes gets exact removal;
				// keeping that delegate in a variable is what lets Remove find it.
				this.exportFormatsChangedHandler = (ExportFormatsChangedNotificationHandler)Delegate.Combine(this.exportFormatsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exportFormatsChangedHandler = (ExportFormatsChangedNotificationHandler)Delegate.Remove(this.exportFormatsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportFormatsChangedNotification(object sender, ExportFormatsChangedNotificationEventArgs e)
		{
			// Nothing resets this field on disposal in the code shown here, so subscribers remain
			// until each one is removed.
			ExportFormatsChangedNotificationHandler a = this.exportFormatsChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that an ExportFormat's scale has changed.
		/// </summary>
		public event ExportFormatScaleChangedNotificationHandler ExportFormatScaleChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The field exportFormatScaleChangedHandler holds the format-scale subscribers under the instance lock.
				this.exportFormatScaleChangedHandler = (ExportFormatScaleChangedNotificationHandler)Delegate.Combine(this.exportFormatScaleChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Remove under the instance lock pairs with the add above; skipping the lock on
				// either side could let two concurrent updates overwrite each other.
				this.exportFormatScaleChangedHandler = (ExportFormatScaleChangedNotificationHandler)Delegate.Remove(this.exportFormatScaleChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportFormatScaleChangedNotification(object sender, ExportFormatScaleChangedNotificationEventArgs e)
		{
			// This is a snapshot of exportFormatScaleChangedHandler taken without the lock.
			ExportFormatScaleChangedNotificationHandler a = this.exportFormatScaleChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that the export config presets have changed.
		/// </summary>
		public event ExportConfigPresetsChangedNotificationHandler ExportConfigPresetsChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Like the other accessors, this one stores the result of Combine in place of the
				// field's old list, so a reader sees the previous list or the new one and nothing
				// in between.
				this.exportConfigPresetsChangedHandler = (ExportConfigPresetsChangedNotificationHandler)Delegate.Combine(this.exportConfigPresetsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exportConfigPresetsChangedHandler = (ExportConfigPresetsChangedNotificationHandler)Delegate.Remove(this.exportConfigPresetsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportConfigPresetsChangedNotification(object sender, ExportConfigPresetsChangedNotificationEventArgs e)
		{
			// The snapshot may still include a handler removed on another thread after this read,
			// so handlers should cope with being called once after unsubscribing.
			ExportConfigPresetsChangedNotificationHandler a = this.exportConfigPresetsChangedHandler;
			if (a != null)
			{
				a(sender, e);
			}
		}
		/// <summary>
		/// Notification indicating that export tokenised path has changed
		/// </summary>
		public event ExportTokenisedPathChangedNotificationHandler ExportTokenisedPathChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Adding the same handler to several events here makes it run once per raised
				// event, since each event has its own field and list.
				this.exportTokenisedPathChangedHandler = (ExportTokenisedPathChangedNotificationHandler)Delegate.Combine(this.exportTokenisedPathChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.exportTokenisedPathChangedHandler = (ExportTokenisedPathChangedNotificationHandler)Delegate.Remove(this.exportTokenisedPathChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected void raise_ExportTokenisedPathChangedNotification(object sender, ExportTokenisedPathChangedNotificationEventArgs e)
		{
			// Each raise method reads only its own field, so raising this event never calls
			// subscribers of any other event in the class.
			ExportTokenisedPathChangedNotificationHandler a = this.exportTokenisedPathChangedHandler;
			if (a != null)
			{
				// A handler that throws ends this raise there; the subscribers after it in the
				// list are not reached.
				a(sender, e);
			}
		}
	}
}
