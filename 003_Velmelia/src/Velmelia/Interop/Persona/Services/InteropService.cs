/*
 * Exposes a set of events through hand-written add and remove accessors, each backed by its own
 * delegate field, plus a protected raise_ method per event that the class or a subclass calls to
 * notify subscribers. Subscribers attach and detach through the public event, which rebuilds the
 * delegate under a lock on the service instance. Raising reads the current delegate once without
 * taking that lock and invokes it on the calling thread. Every event here follows the same
 * pattern: the accessors write the field and raise_ reads it.
 */
using System;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Services
{
	public partial class InteropService
	{
		/// <summary>
		/// Combine returns a new delegate whose invocation list is the old list with value
		/// appended, and the field is then switched to that new object; the old delegate is never
		/// modified. Subscribing A, then B, then A again gives the list A, B, A, so A runs twice
		/// per raise. Combining onto a null field yields value itself, and a null value leaves the
		/// field unchanged.
		/// </summary>
		public event AIOperationFailedNotificationHandler AIOperationFailedNotification
		{
			// Synchronized makes the accessor lock this instance while it runs. Without it, two
			// threads subscribing at once could both read the same old field, and whichever wrote
			// last would drop the other's handler. Any other code that locks this service object
			// contends with these accessors.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { aiOperationFailedHandler = (AIOperationFailedNotificationHandler)Delegate.Combine(aiOperationFailedHandler, value); }
			// Remove drops the last occurrence of value by delegate equality, meaning the same
			// method and the same target, so removing A from A, B, A leaves A, B. A handler that
			// was never added leaves the field as it is. Removing the only remaining handler sets
			// the field to null, which raise_ then treats as no subscribers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { aiOperationFailedHandler = (AIOperationFailedNotificationHandler)Delegate.Remove(aiOperationFailedHandler, value); }
		}

		/// <summary>
		/// Takes sender as a parameter instead of using this, so the caller decides what handlers
		/// see as the source. Handlers run synchronously on the thread that calls this method, in
		/// the order they were added, and the method returns only after the last one finishes.
		/// </summary>
		protected void raise_AIOperationFailedNotification(object sender, AIOperationFailedNotificationEventArgs e)
		{
			// Copies the field into a local first because the accessors may replace it on another
			// thread. Reading the field twice could pass the null check and then invoke a field
			// that a removal has just set to null. The single read of a reference is atomic, so
			// the local holds either the old list or the new one, whole.
			var handler = aiOperationFailedHandler;
			// With no subscribers, nothing is called and no exception is thrown.
			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Like the event above, this one keeps its list in its own field, so adding to one event
		/// never changes another. All accessors here lock the same instance, though, so
		/// subscriptions to different events still wait on each other.
		/// </summary>
		public event AnchorsChangedNotificationHandler AnchorsChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { anchorsChangedHandler = (AnchorsChangedNotificationHandler)Delegate.Combine(anchorsChangedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { anchorsChangedHandler = (AnchorsChangedNotificationHandler)Delegate.Remove(anchorsChangedHandler, value); }
		}

		/// <summary>
		/// No lock is held while handlers run, so a handler may subscribe or unsubscribe itself
		/// without deadlocking. Such a change only affects the next raise, because this call keeps
		/// invoking the snapshot it already took.
		/// </summary>
		protected void raise_AnchorsChangedNotification(object sender, AnchorsChangedNotificationEventArgs e)
		{
			var handler = anchorsChangedHandler;
			// If a handler throws, the later handlers in the list are skipped and the exception
			// propagates out of this method to whoever raised the event.
			if (handler != null)
				handler(sender, e);
		}

		public event ArtboardOriginChangedNotificationHandler ArtboardOriginChangedNotification
		{
			// Casting the Delegate result back to the handler type succeeds because both operands
			// share that type. Combine throws only when the delegate types differ, and the typed
			// value parameter rules that out.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { artboardOriginChangedHandler = (ArtboardOriginChangedNotificationHandler)Delegate.Combine(artboardOriginChangedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { artboardOriginChangedHandler = (ArtboardOriginChangedNotificationHandler)Delegate.Remove(artboardOriginChangedHandler, value); }
		}

		/// <summary>
		/// The invocation list keeps its subscribers reachable through their delegate targets. An
		/// object that subscribes and never removes itself therefore stays alive for as long as
		/// this service is reachable.
		/// </summary>
		protected void raise_ArtboardOriginChangedNotification(object sender, ArtboardOriginChangedNotificationEventArgs e)
		{
			var handler = artboardOriginChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event ArtboardsChangedNotificationHandler ArtboardsChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { artboardsChangedHandler = (ArtboardsChangedNotificationHandler)Delegate.Combine(artboardsChangedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { artboardsChangedHandler = (ArtboardsChangedNotificationHandler)Delegate.Remove(artboardsChangedHandler, value); }
		}

		/// <summary>
		/// Handlers are invoked one after another, so a slow handler delays both the later handlers
		/// and the code that raised the event.
		/// </summary>
		protected void raise_ArtboardsChangedNotification(object sender, ArtboardsChangedNotificationEventArgs e)
		{
			var handler = artboardsChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event ArchiveBrokenNotificationHandler ArchiveBrokenNotification
		{
			// Removing with a fresh method group of the same method on the same object matches the
			// earlier subscription. A lambda should be removed through the same delegate instance
			// that was added, because another lambda with the same body need not compare equal.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { archiveBrokenHandler = (ArchiveBrokenNotificationHandler)Delegate.Combine(archiveBrokenHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { archiveBrokenHandler = (ArchiveBrokenNotificationHandler)Delegate.Remove(archiveBrokenHandler, value); }
		}

		/// <summary>
		/// Raises are not serialized with one another. Two threads can call this at the same time,
		/// each running the full handler list, so a handler may run concurrently with itself.
		/// </summary>
		protected void raise_ArchiveBrokenNotification(object sender, ArchiveBrokenNotificationEventArgs e)
		{
			var handler = archiveBrokenHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event ArchiveOffliningFailedNotificationHandler ArchiveOffliningFailedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { archiveOffliningFailedHandler = (ArchiveOffliningFailedNotificationHandler)Delegate.Combine(archiveOffliningFailedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { archiveOffliningFailedHandler = (ArchiveOffliningFailedNotificationHandler)Delegate.Remove(archiveOffliningFailedHandler, value); }
		}

		protected void raise_ArchiveOffliningFailedNotification(object sender, ArchiveOffliningFailedNotificationEventArgs e)
		{
			var handler = archiveOffliningFailedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event ArchiveOffliningProgressNotificationHandler ArchiveOffliningProgressNotification
		{
			// A handler added twice runs twice per raise and needs two removals before it stops
			// running.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { archiveOffliningProgressHandler = (ArchiveOffliningProgressNotificationHandler)Delegate.Combine(archiveOffliningProgressHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { archiveOffliningProgressHandler = (ArchiveOffliningProgressNotificationHandler)Delegate.Remove(archiveOffliningProgressHandler, value); }
		}

		protected void raise_ArchiveOffliningProgressNotification(object sender, ArchiveOffliningProgressNotificationEventArgs e)
		{
			var handler = archiveOffliningProgressHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event AssistantActionNotificationHandler AssistantActionNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { assistantActionHandler = (AssistantActionNotificationHandler)Delegate.Combine(assistantActionHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { assistantActionHandler = (AssistantActionNotificationHandler)Delegate.Remove(assistantActionHandler, value); }
		}

		protected void raise_AssistantActionNotification(object sender, AssistantActionNotificationEventArgs e)
		{
			var handler = assistantActionHandler;
			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Invocation order follows subscription order. Starting from A, B, C, removing B leaves A,
		/// C, and a B added again afterwards then runs last.
		/// </summary>
		public event AstroStackCompleteNotificationHandler AstroStackCompleteNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { astroStackCompleteHandler = (AstroStackCompleteNotificationHandler)Delegate.Combine(astroStackCompleteHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { astroStackCompleteHandler = (AstroStackCompleteNotificationHandler)Delegate.Remove(astroStackCompleteHandler, value); }
		}

		protected void raise_AstroStackCompleteNotification(object sender, AstroStackCompleteNotificationEventArgs e)
		{
			var handler = astroStackCompleteHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BaselineGridChangedNotificationHandler BaselineGridChangedNotification
		{
			// The lock covers only the read, combine and write of the field. It does not protect
			// any state that the handlers themselves touch.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { baselineGridChangedHandler = (BaselineGridChangedNotificationHandler)Delegate.Combine(baselineGridChangedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { baselineGridChangedHandler = (BaselineGridChangedNotificationHandler)Delegate.Remove(baselineGridChangedHandler, value); }
		}

		protected void raise_BaselineGridChangedNotification(object sender, BaselineGridChangedNotificationEventArgs e)
		{
			var handler = baselineGridChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BatchJobEndedNotificationHandler BatchJobEndedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { batchJobEndedHandler = (BatchJobEndedNotificationHandler)Delegate.Combine(batchJobEndedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { batchJobEndedHandler = (BatchJobEndedNotificationHandler)Delegate.Remove(batchJobEndedHandler, value); }
		}

		protected void raise_BatchJobEndedNotification(object sender, BatchJobEndedNotificationEventArgs e)
		{
			var handler = batchJobEndedHandler;
			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Each raise_ method is independent, and the fields and accessors impose no ordering
		/// between events. Any sequence between related notifications comes from the code that
		/// calls these raise_ methods.
		/// </summary>
		public event BatchJobItemStatusChangedNotificationHandler BatchJobItemStatusChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { batchJobItemStatusChangedHandler = (BatchJobItemStatusChangedNotificationHandler)Delegate.Combine(batchJobItemStatusChangedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { batchJobItemStatusChangedHandler = (BatchJobItemStatusChangedNotificationHandler)Delegate.Remove(batchJobItemStatusChangedHandler, value); }
		}

		protected void raise_BatchJobItemStatusChangedNotification(object sender, BatchJobItemStatusChangedNotificationEventArgs e)
		{
			var handler = batchJobItemStatusChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BatchJobStartedNotificationHandler BatchJobStartedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { batchJobStartedHandler = (BatchJobStartedNotificationHandler)Delegate.Combine(batchJobStartedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { batchJobStartedHandler = (BatchJobStartedNotificationHandler)Delegate.Remove(batchJobStartedHandler, value); }
		}

		protected void raise_BatchJobStartedNotification(object sender, BatchJobStartedNotificationEventArgs e)
		{
			var handler = batchJobStartedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BeginLoadProgressNotificationHandler BeginLoadProgressNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { beginLoadProgressHandler = (BeginLoadProgressNotificationHandler)Delegate.Combine(beginLoadProgressHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { beginLoadProgressHandler = (BeginLoadProgressNotificationHandler)Delegate.Remove(beginLoadProgressHandler, value); }
		}

		/// <summary>
		/// Because raise_ is protected, only this class and derived classes can raise the event.
		/// Outside code can only subscribe or unsubscribe.
		/// </summary>
		protected void raise_BeginLoadProgressNotification(object sender, BeginLoadProgressNotificationEventArgs e)
		{
			var handler = beginLoadProgressHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BeginProgressNotificationHandler BeginProgressNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { beginProgressHandler = (BeginProgressNotificationHandler)Delegate.Combine(beginProgressHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { beginProgressHandler = (BeginProgressNotificationHandler)Delegate.Remove(beginProgressHandler, value); }
		}

		protected void raise_BeginProgressNotification(object sender, BeginProgressNotificationEventArgs e)
		{
			var handler = beginProgressHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BookChangedNotificationHandler BookChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { bookChangedHandler = (BookChangedNotificationHandler)Delegate.Combine(bookChangedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { bookChangedHandler = (BookChangedNotificationHandler)Delegate.Remove(bookChangedHandler, value); }
		}

		protected void raise_BookChangedNotification(object sender, BookChangedNotificationEventArgs e)
		{
			var handler = bookChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BookChapterInclusionChangedNotificationHandler BookChapterInclusionChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { bookChapterInclusionChangedHandler = (BookChapterInclusionChangedNotificationHandler)Delegate.Combine(bookChapterInclusionChangedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { bookChapterInclusionChangedHandler = (BookChapterInclusionChangedNotificationHandler)Delegate.Remove(bookChapterInclusionChangedHandler, value); }
		}

		protected void raise_BookChapterInclusionChangedNotification(object sender, BookChapterInclusionChangedNotificationEventArgs e)
		{
			var handler = bookChapterInclusionChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BookClosedNotificationHandler BookClosedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { bookClosedHandler = (BookClosedNotificationHandler)Delegate.Combine(bookClosedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { bookClosedHandler = (BookClosedNotificationHandler)Delegate.Remove(bookClosedHandler, value); }
		}

		protected void raise_BookClosedNotification(object sender, BookClosedNotificationEventArgs e)
		{
			var handler = bookClosedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event ChapterChangedNotificationHandler ChapterChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { chapterChangedHandler = (ChapterChangedNotificationHandler)Delegate.Combine(chapterChangedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { chapterChangedHandler = (ChapterChangedNotificationHandler)Delegate.Remove(chapterChangedHandler, value); }
		}

		protected void raise_ChapterChangedNotification(object sender, ChapterChangedNotificationEventArgs e)
		{
			var handler = chapterChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event BookSavedNotificationHandler BookSavedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { bookSavedHandler = (BookSavedNotificationHandler)Delegate.Combine(bookSavedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { bookSavedHandler = (BookSavedNotificationHandler)Delegate.Remove(bookSavedHandler, value); }
		}

		protected void raise_BookSavedNotification(object sender, BookSavedNotificationEventArgs e)
		{
			var handler = bookSavedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event WelvilorAIActionNotificationHandler WelvilorAIActionNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { welvilorAIActionHandler = (WelvilorAIActionNotificationHandler)Delegate.Combine(welvilorAIActionHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { welvilorAIActionHandler = (WelvilorAIActionNotificationHandler)Delegate.Remove(welvilorAIActionHandler, value); }
		}

		protected void raise_WelvilorAIActionNotification(object sender, WelvilorAIActionNotificationEventArgs e)
		{
			var handler = welvilorAIActionHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event ChooseBitmapFileNotificationHandler ChooseBitmapFileNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { chooseBitmapFileHandler = (ChooseBitmapFileNotificationHandler)Delegate.Combine(chooseBitmapFileHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { chooseBitmapFileHandler = (ChooseBitmapFileNotificationHandler)Delegate.Remove(chooseBitmapFileHandler, value); }
		}

		/// <summary>
		/// Invoking the delegate passes the same sender and e to each handler in turn. When e is a
		/// class instance with settable members, a handler therefore sees whatever an earlier
		/// handler changed on it.
		/// </summary>
		protected void raise_ChooseBitmapFileNotification(object sender, ChooseBitmapFileNotificationEventArgs e)
		{
			var handler = chooseBitmapFileHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event LocateMissingResourceFileNotificationHandler LocateMissingResourceFileNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { locateMissingResourceFileHandler = (LocateMissingResourceFileNotificationHandler)Delegate.Combine(locateMissingResourceFileHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { locateMissingResourceFileHandler = (LocateMissingResourceFileNotificationHandler)Delegate.Remove(locateMissingResourceFileHandler, value); }
		}

		protected void raise_LocateMissingResourceFileNotification(object sender, LocateMissingResourceFileNotificationEventArgs e)
		{
			var handler = locateMissingResourceFileHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event LocateMissingCSSFileNotificationHandler LocateMissingCSSFileNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { locateMissingCssFileHandler = (LocateMissingCSSFileNotificationHandler)Delegate.Combine(locateMissingCssFileHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { locateMissingCssFileHandler = (LocateMissingCSSFileNotificationHandler)Delegate.Remove(locateMissingCssFileHandler, value); }
		}

		protected void raise_LocateMissingCSSFileNotification(object sender, LocateMissingCSSFileNotificationEventArgs e)
		{
			var handler = locateMissingCssFileHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event RequestPdfPasswordsNotificationHandler RequestPdfPasswordsNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { requestPdfPasswordsHandler = (RequestPdfPasswordsNotificationHandler)Delegate.Combine(requestPdfPasswordsHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { requestPdfPasswordsHandler = (RequestPdfPasswordsNotificationHandler)Delegate.Remove(requestPdfPasswordsHandler, value); }
		}

		protected void raise_RequestPdfPasswordsNotification(object sender, RequestPdfPasswordsNotificationEventArgs e)
		{
			var handler = requestPdfPasswordsHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event RequestFolderAccessNotificationHandler RequestFolderAccessNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { requestFolderAccessHandler = (RequestFolderAccessNotificationHandler)Delegate.Combine(requestFolderAccessHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { requestFolderAccessHandler = (RequestFolderAccessNotificationHandler)Delegate.Remove(requestFolderAccessHandler, value); }
		}

		protected void raise_RequestFolderAccessNotification(object sender, RequestFolderAccessNotificationEventArgs e)
		{
			var handler = requestFolderAccessHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event ChooseChapterFileNotificationHandler ChooseChapterFileNotification
		{
			// A list of one handler is a plain delegate, and Combine makes it multicast only when
			// a second handler arrives. raise_ calls both forms the same way.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { chooseChapterFileHandler = (ChooseChapterFileNotificationHandler)Delegate.Combine(chooseChapterFileHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { chooseChapterFileHandler = (ChooseChapterFileNotificationHandler)Delegate.Remove(chooseChapterFileHandler, value); }
		}

		protected void raise_ChooseChapterFileNotification(object sender, ChooseChapterFileNotificationEventArgs e)
		{
			var handler = chooseChapterFileHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event CurrentBookChangedNotificationHandler CurrentBookChangedNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { currentBookChangedHandler = (CurrentBookChangedNotificationHandler)Delegate.Combine(currentBookChangedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { currentBookChangedHandler = (CurrentBookChangedNotificationHandler)Delegate.Remove(currentBookChangedHandler, value); }
		}

		protected void raise_CurrentBookChangedNotification(object sender, CurrentBookChangedNotificationEventArgs e)
		{
			var handler = currentBookChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event ChooseFolderNotificationHandler ChooseFolderNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { chooseFolderHandler = (ChooseFolderNotificationHandler)Delegate.Combine(chooseFolderHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { chooseFolderHandler = (ChooseFolderNotificationHandler)Delegate.Remove(chooseFolderHandler, value); }
		}

		protected void raise_ChooseFolderNotification(object sender, ChooseFolderNotificationEventArgs e)
		{
			// Subscribers that arrive after the field is copied here are not called for this
			// raise, even if they subscribe before the first handler returns.
			var handler = chooseFolderHandler;
			if (handler != null)
				handler(sender, e);
		}

		public event CloseDocumentNotificationHandler CloseDocumentNotification
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { closeDocumentHandler = (CloseDocumentNotificationHandler)Delegate.Combine(closeDocumentHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { closeDocumentHandler = (CloseDocumentNotificationHandler)Delegate.Remove(closeDocumentHandler, value); }
		}

		protected void raise_CloseDocumentNotification(object sender, CloseDocumentNotificationEventArgs e)
		{
			// Because the field is read only once here, a subscriber removed from another thread
			// while this raise is under way may still be called once from this snapshot.
			var handler = closeDocumentHandler;
			if (handler != null)
				handler(sender, e);
		}
	}
}
