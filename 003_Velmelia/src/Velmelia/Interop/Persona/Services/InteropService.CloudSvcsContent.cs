/*
 * Publishes a set of typed events on InteropService and adds one method that makes a pair of calls
 * into Module1. Each event has its own delegate field. Its add and remove accessors replace that
 * field under a lock on the instance. A matching protected raise_ method reads the field once and,
 * if it is non-null, invokes it on the calling thread. The raise_ methods take no lock, so
 * subscription changes and raises can overlap. A raise uses whatever invocation list the field
 * held at the moment it was read.
 */
namespace Velmelia.Interop.Persona.Services
{
	using System;
	using System.Collections.Generic;
	using System.Dynamic;
	using System.Runtime.CompilerServices;
	using Velmelia.Interop.Persona;

	/// <summary>
	/// Interop service.
	/// </summary>
	public partial class InteropService: IService, IDisposable
	{
		/// <summary>
		/// Aborts the current load progress.
		/// </summary>
		public void AbortLoadProgress()
		{
			// The unsafe context is required for the Module1 calls inside it. The method returns
			// nothing and keeps no state of its own, so its whole effect is whatever those two
			// calls do.
			unsafe
			{
				// Module1.ehcb runs first, and its return value is passed straight to Module1.ehcc
				// without being stored or inspected. An exception from either call propagates to
				// the caller, and the GC.KeepAlive below is then not reached.
				Module1.ehcc(Module1.ehcb());
			}
			
			// Keeps the object alive until the native call has returned.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The accessors are written out so that the backing field is explicit.
		/// raise_CloudSvcsLinkAffinityIdComplete reads that field; the add and remove accessors are
		/// the only code here that writes it.
		/// </summary>
		public event CloudSvcsLinkAffinityIdCompleteHandler CloudSvcsLinkAffinityIdComplete
		{
			// On an instance method, MethodImplOptions.Synchronized locks on the instance itself.
			// That serializes every add and remove accessor in this class on the same object. It
			// also means any outside code holding lock(instance) blocks subscription changes until
			// it releases the lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine builds a new multicast delegate instead of changing the old
				// one, and the field is overwritten with it. For example, if the field is null,
				// the result is just value; if value is null, the field stays as it was. The cast
				// is needed because Combine returns Delegate.
				linkAffinityIdCompleteHandler = (CloudSvcsLinkAffinityIdCompleteHandler)Delegate.Combine(linkAffinityIdCompleteHandler, value);
				// Marks the instance as still reachable up to this point, so the object cannot be
				// treated as collectable while the accessor is still working with its field.
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove takes out the last occurrence of value's invocation list. If
				// value is not subscribed, or is null, the field is left unchanged. Removing the
				// only remaining handler sets the field to null, which the raise_ method treats as
				// having no subscribers.
				linkAffinityIdCompleteHandler = (CloudSvcsLinkAffinityIdCompleteHandler)Delegate.Remove(linkAffinityIdCompleteHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The field is copied into a local first. The null check and the call therefore see the
		/// same delegate, even if another thread removes the last handler between them.
		/// </summary>
		protected void raise_CloudSvcsLinkAffinityIdComplete(object sender, CloudSvcsLinkAffinityIdCompleteEventArgs e){
			CloudSvcsLinkAffinityIdCompleteHandler handler = linkAffinityIdCompleteHandler;
			if (handler != null) {
				// Handlers run synchronously on the caller's thread, in the order they were added.
				// If one handler throws, the later ones are skipped and the exception reaches
				// whoever called this raise_ method.
				handler(sender, e);
			}
		}

		/// <summary>
		/// This event uses its own field, separate from the completion event above. A subscriber
		/// who needs both outcomes must add a handler to each; neither event feeds the other.
		/// </summary>
		public event CloudSvcsLinkAffinityIdFailedHandler CloudSvcsLinkAffinityIdFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Adding the same handler twice stores it twice. For example, with list [h] plus h
				// the result is [h, h], and one raise calls h twice. A single remove then leaves
				// [h].
				linkAffinityIdFailedHandler = (CloudSvcsLinkAffinityIdFailedHandler)Delegate.Combine(linkAffinityIdFailedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				linkAffinityIdFailedHandler = (CloudSvcsLinkAffinityIdFailedHandler)Delegate.Remove(linkAffinityIdFailedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// This method is not marked Synchronized and reads the field without the lock. A handler
		/// removed on another thread while a raise is in progress can still run once from the
		/// snapshot.
		/// </summary>
		protected void raise_CloudSvcsLinkAffinityIdFailed(object sender, CloudSvcsLinkAffinityIdFailedEventArgs e){
			CloudSvcsLinkAffinityIdFailedHandler handler = linkAffinityIdFailedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Subscriptions accumulate until they are removed. Each one keeps its handler's target
		/// object reachable for as long as this instance holds the delegate.
		/// </summary>
		public event CloudSvcsUnlinkAffinityIdCompleteHandler CloudSvcsUnlinkAffinityIdComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combine needs no type check here because value already has the event's delegate
				// type. The cast back to CloudSvcsUnlinkAffinityIdCompleteHandler therefore
				// matches the type the field holds.
				unlinkAffinityIdCompleteHandler = (CloudSvcsUnlinkAffinityIdCompleteHandler)Delegate.Combine(unlinkAffinityIdCompleteHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				unlinkAffinityIdCompleteHandler = (CloudSvcsUnlinkAffinityIdCompleteHandler)Delegate.Remove(unlinkAffinityIdCompleteHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// sender is passed through unchanged, so the caller chooses what handlers receive as the
		/// source; it is not forced to be this instance.
		/// </summary>
		protected void raise_CloudSvcsUnlinkAffinityIdComplete(object sender, CloudSvcsUnlinkAffinityIdCompleteEventArgs e){
			CloudSvcsUnlinkAffinityIdCompleteHandler handler = unlinkAffinityIdCompleteHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// The lock is taken per accessor call, not per event. Adding to this event waits for a
		/// concurrent add or remove on any other event of the same instance.
		/// </summary>
		public event CloudSvcsUnlinkAffinityIdFailedHandler CloudSvcsUnlinkAffinityIdFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				unlinkAffinityIdFailedHandler = (CloudSvcsUnlinkAffinityIdFailedHandler)Delegate.Combine(unlinkAffinityIdFailedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a multicast delegate works on the whole sequence. Removing [a, b] from
				// [a, b, c] leaves [c], while removing [a, c] from [a, b, c] leaves the list
				// unchanged because that exact run is not contiguous.
				unlinkAffinityIdFailedHandler = (CloudSvcsUnlinkAffinityIdFailedHandler)Delegate.Remove(unlinkAffinityIdFailedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The event args object e is handed to every handler as is. A null e is delivered without
		/// complaint, and the same instance is shared by all handlers in the list.
		/// </summary>
		protected void raise_CloudSvcsUnlinkAffinityIdFailed(object sender, CloudSvcsUnlinkAffinityIdFailedEventArgs e){
			CloudSvcsUnlinkAffinityIdFailedHandler handler = unlinkAffinityIdFailedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Success and failure are separate events with separate fields. Code that waits for a
		/// result must listen to both, or it will not be told about the other outcome.
		/// </summary>
		public event CloudSvcsGetUpgradeUrlSucceededHandler CloudSvcsGetUpgradeUrlSucceeded
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				getUpgradeUrlSucceededHandler = (CloudSvcsGetUpgradeUrlSucceededHandler)Delegate.Combine(getUpgradeUrlSucceededHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				getUpgradeUrlSucceededHandler = (CloudSvcsGetUpgradeUrlSucceededHandler)Delegate.Remove(getUpgradeUrlSucceededHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// With no subscribers the field is null and the raise does nothing, so raising before
		/// anyone has subscribed loses that notification; nothing is queued for later subscribers.
		/// </summary>
		protected void raise_CloudSvcsGetUpgradeUrlSucceeded(object sender, CloudSvcsGetUpgradeUrlSucceededEventArgs e){
			CloudSvcsGetUpgradeUrlSucceededHandler handler = getUpgradeUrlSucceededHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Like the other accessors, these set the field to a new delegate on each change. Any
		/// reader that already took a copy keeps seeing the list as it was before the change.
		/// </summary>
		public event CloudSvcsGetUpgradeUrlFailedHandler CloudSvcsGetUpgradeUrlFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				getUpgradeUrlFailedHandler = (CloudSvcsGetUpgradeUrlFailedHandler)Delegate.Combine(getUpgradeUrlFailedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				getUpgradeUrlFailedHandler = (CloudSvcsGetUpgradeUrlFailedHandler)Delegate.Remove(getUpgradeUrlFailedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Because no lock is held while handlers run, a handler may add or remove subscriptions on
		/// this or any other event. Such a change applies from the next raise, not the current one.
		/// </summary>
		protected void raise_CloudSvcsGetUpgradeUrlFailed(object sender, CloudSvcsGetUpgradeUrlFailedEventArgs e){
			CloudSvcsGetUpgradeUrlFailedHandler handler = getUpgradeUrlFailedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Subscribing and unsubscribing are the only public access to this event's field; outside
		/// code cannot raise it or replace the whole list.
		/// </summary>
		public event CloudSvcsWelvilorQuotasChangedHandler CloudSvcsWelvilorQuotasChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				welvilorQuotasChangedHandler = (CloudSvcsWelvilorQuotasChangedHandler)Delegate.Combine(welvilorQuotasChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				welvilorQuotasChangedHandler = (CloudSvcsWelvilorQuotasChangedHandler)Delegate.Remove(welvilorQuotasChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// A derived class can call this to deliver the event. Since raise_ is protected rather
		/// than private, overriding code must keep passing a matching args type.
		/// </summary>
		protected void raise_CloudSvcsWelvilorQuotasChanged(object sender, CloudSvcsWelvilorQuotasChangedEventArgs e){
			CloudSvcsWelvilorQuotasChangedHandler handler = welvilorQuotasChangedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Combine and Remove follow the same rules here as for the events above, including
		/// duplicates adding up and null leaving the list unchanged.
		/// </summary>
		public event CloudSvcsWelvilorBrandKitTextStylesChangedHandler CloudSvcsWelvilorBrandKitTextStylesChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				welvilorBrandKitTextStylesChangedHandler = (CloudSvcsWelvilorBrandKitTextStylesChangedHandler)Delegate.Combine(welvilorBrandKitTextStylesChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				welvilorBrandKitTextStylesChangedHandler = (CloudSvcsWelvilorBrandKitTextStylesChangedHandler)Delegate.Remove(welvilorBrandKitTextStylesChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Handlers see the list as it was when the field was read at the top of this method. A
		/// handler added by another thread during the call is first invoked on the next raise.
		/// </summary>
		protected void raise_CloudSvcsWelvilorBrandKitTextStylesChanged(object sender, CloudSvcsWelvilorBrandKitTextStylesChangedEventArgs e){
			CloudSvcsWelvilorBrandKitTextStylesChangedHandler handler = welvilorBrandKitTextStylesChangedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Each event's state is nothing more than its delegate field. No count, flag or history is
		/// kept, so repeated raises behave identically.
		/// </summary>
		public event CloudSvcsContentSyncingStartedHandler CloudSvcsContentSyncingStarted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentSyncingStartedHandler = (CloudSvcsContentSyncingStartedHandler)Delegate.Combine(contentSyncingStartedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentSyncingStartedHandler = (CloudSvcsContentSyncingStartedHandler)Delegate.Remove(contentSyncingStartedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The snapshot-then-invoke order matters. Testing the field directly and then calling it
		/// could throw NullReferenceException if the last handler were removed in between.
		/// </summary>
		protected void raise_CloudSvcsContentSyncingStarted(object sender, CloudSvcsContentSyncingStartedEventArgs e){
			CloudSvcsContentSyncingStartedHandler handler = contentSyncingStartedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// The add accessor replaces the field even when value is null. In that case Combine
		/// returns the current delegate, so the write changes nothing.
		/// </summary>
		public event CloudSvcsContentSyncingFailingHandler CloudSvcsContentSyncingFailing
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentSyncingFailingHandler = (CloudSvcsContentSyncingFailingHandler)Delegate.Combine(contentSyncingFailingHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentSyncingFailingHandler = (CloudSvcsContentSyncingFailingHandler)Delegate.Remove(contentSyncingFailingHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// An exception thrown by a handler is not caught here. A failing subscriber therefore
		/// stops later subscribers and can interrupt whatever code raised the event.
		/// </summary>
		protected void raise_CloudSvcsContentSyncingFailing(object sender, CloudSvcsContentSyncingFailingEventArgs e){
			CloudSvcsContentSyncingFailingHandler handler = contentSyncingFailingHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// The resync started, completed and failed events each have an independent handler list,
		/// so listeners for one stage are never called for another.
		/// </summary>
		public event CloudSvcsContentResyncStartedHandler CloudSvcsContentResyncStarted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentResyncStartedHandler = (CloudSvcsContentResyncStartedHandler)Delegate.Combine(contentResyncStartedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentResyncStartedHandler = (CloudSvcsContentResyncStartedHandler)Delegate.Remove(contentResyncStartedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// When only one handler is subscribed, the field holds that single delegate, and invoking
		/// it is a direct call to that handler.
		/// </summary>
		protected void raise_CloudSvcsContentResyncStarted(object sender, CloudSvcsContentResyncStartedEventArgs e){
			CloudSvcsContentResyncStartedHandler handler = contentResyncStartedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Unsubscribing with a different delegate instance that wraps the same method and target
		/// still matches, because delegate equality compares the target and the method.
		/// </summary>
		public event CloudSvcsContentResyncCompletedHandler CloudSvcsContentResyncCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentResyncCompletedHandler = (CloudSvcsContentResyncCompletedHandler)Delegate.Combine(contentResyncCompletedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentResyncCompletedHandler = (CloudSvcsContentResyncCompletedHandler)Delegate.Remove(contentResyncCompletedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Every raise call invokes the full current list exactly once per stored entry. Raising
		/// twice calls each handler twice, and nothing is deduplicated.
		/// </summary>
		protected void raise_CloudSvcsContentResyncCompleted(object sender, CloudSvcsContentResyncCompletedEventArgs e){
			CloudSvcsContentResyncCompletedHandler handler = contentResyncCompletedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Removing a handler that was never added is harmless: Remove returns the existing
		/// delegate and the field is rewritten with the same value.
		/// </summary>
		public event CloudSvcsContentResyncFailedHandler CloudSvcsContentResyncFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentResyncFailedHandler = (CloudSvcsContentResyncFailedHandler)Delegate.Combine(contentResyncFailedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentResyncFailedHandler = (CloudSvcsContentResyncFailedHandler)Delegate.Remove(contentResyncFailedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The raise holds no lock, so handlers can run at the same time as add and remove calls on
		/// other threads without blocking them.
		/// </summary>
		protected void raise_CloudSvcsContentResyncFailed(object sender, CloudSvcsContentResyncFailedEventArgs e){
			CloudSvcsContentResyncFailedHandler handler = contentResyncFailedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// The bindings added and removed events are separate lists. A listener that keeps its own
		/// record of bindings must subscribe to both to keep that record in step.
		/// </summary>
		public event CloudSvcsContentBindingsAddedHandler CloudSvcsContentBindingsAdded
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentBindingsAddedHandler = (CloudSvcsContentBindingsAddedHandler)Delegate.Combine(contentBindingsAddedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentBindingsAddedHandler = (CloudSvcsContentBindingsAddedHandler)Delegate.Remove(contentBindingsAddedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// sender and e reach each handler exactly as passed. This method neither sets nor checks
		/// them.
		/// </summary>
		protected void raise_CloudSvcsContentBindingsAdded(object sender, CloudSvcsContentBindingsAddedEventArgs e){
			CloudSvcsContentBindingsAddedHandler handler = contentBindingsAddedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		public event CloudSvcsContentBindingsRemovedHandler CloudSvcsContentBindingsRemoved
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentBindingsRemovedHandler = (CloudSvcsContentBindingsRemovedHandler)Delegate.Combine(contentBindingsRemovedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentBindingsRemovedHandler = (CloudSvcsContentBindingsRemovedHandler)Delegate.Remove(contentBindingsRemovedHandler, value);
				GC.KeepAlive(this);
			}
		}
		protected void raise_CloudSvcsContentBindingsRemoved(object sender, CloudSvcsContentBindingsRemovedEventArgs e){
			CloudSvcsContentBindingsRemovedHandler handler = contentBindingsRemovedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Combine keeps handlers in call order. Appending a multicast delegate [x, y] to [a] gives
		/// [a, x, y].
		/// </summary>
		public event CloudSvcsBoundContentChangedHandler CloudSvcsBoundContentChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				boundContentChangedHandler = (CloudSvcsBoundContentChangedHandler)Delegate.Combine(boundContentChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				boundContentChangedHandler = (CloudSvcsBoundContentChangedHandler)Delegate.Remove(boundContentChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Handlers run on whichever thread calls this raise_ method. Code that touches
		/// thread-bound state inside a handler must marshal the work itself.
		/// </summary>
		protected void raise_CloudSvcsBoundContentChanged(object sender, CloudSvcsBoundContentChangedEventArgs e){
			CloudSvcsBoundContentChangedHandler handler = boundContentChangedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// The field is written only inside the synchronized accessors, so two threads subscribing
		/// at once cannot lose each other's handler.
		/// </summary>
		public event CloudSvcsContentInstallationFailedHandler CloudSvcsContentInstallationFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentInstallationFailedHandler = (CloudSvcsContentInstallationFailedHandler)Delegate.Combine(contentInstallationFailedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentInstallationFailedHandler = (CloudSvcsContentInstallationFailedHandler)Delegate.Remove(contentInstallationFailedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// A null handler list means the call is a no-op, so raising is safe to do before any
		/// subscriber exists.
		/// </summary>
		protected void raise_CloudSvcsContentInstallationFailed(object sender, CloudSvcsContentInstallationFailedEventArgs e){
			CloudSvcsContentInstallationFailedHandler handler = contentInstallationFailedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		public event CloudSvcsContentChangedHandler CloudSvcsContentChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentChangedHandler = (CloudSvcsContentChangedHandler)Delegate.Combine(contentChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentChangedHandler = (CloudSvcsContentChangedHandler)Delegate.Remove(contentChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		protected void raise_CloudSvcsContentChanged(object sender, CloudSvcsContentChangedEventArgs e){
			CloudSvcsContentChangedHandler handler = contentChangedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Progress may be raised many times during one operation, and each raise runs every
		/// subscribed handler synchronously. A slow handler therefore holds up the code that raised
		/// it.
		/// </summary>
		public event CloudSvcsContentDownloadProgressHandler CloudSvcsContentDownloadProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentDownloadProgressHandler = (CloudSvcsContentDownloadProgressHandler)Delegate.Combine(contentDownloadProgressHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentDownloadProgressHandler = (CloudSvcsContentDownloadProgressHandler)Delegate.Remove(contentDownloadProgressHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The args object is shared by all handlers of one raise. A handler that mutates it
		/// changes what later handlers in the list see.
		/// </summary>
		protected void raise_CloudSvcsContentDownloadProgress(object sender, CloudSvcsContentDownloadProgressEventArgs e){
			CloudSvcsContentDownloadProgressHandler handler = contentDownloadProgressHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// The download events use five separate fields. A subscriber following one download's
		/// lifecycle must attach to each of them it needs.
		/// </summary>
		public event CloudSvcsContentDownloadStartedHandler CloudSvcsContentDownloadStarted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentDownloadStartedHandler = (CloudSvcsContentDownloadStartedHandler)Delegate.Combine(contentDownloadStartedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentDownloadStartedHandler = (CloudSvcsContentDownloadStartedHandler)Delegate.Remove(contentDownloadStartedHandler, value);
				GC.KeepAlive(this);
			}
		}
		protected void raise_CloudSvcsContentDownloadStarted(object sender, CloudSvcsContentDownloadStartedEventArgs e){
			CloudSvcsContentDownloadStartedHandler handler = contentDownloadStartedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Subscribing twice to the completion event produces two calls per completion. Pair every
		/// add with a remove to avoid duplicate callbacks.
		/// </summary>
		public event CloudSvcsContentDownloadCompleteHandler CloudSvcsContentDownloadComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentDownloadCompleteHandler = (CloudSvcsContentDownloadCompleteHandler)Delegate.Combine(contentDownloadCompleteHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentDownloadCompleteHandler = (CloudSvcsContentDownloadCompleteHandler)Delegate.Remove(contentDownloadCompleteHandler, value);
				GC.KeepAlive(this);
			}
		}
		protected void raise_CloudSvcsContentDownloadComplete(object sender, CloudSvcsContentDownloadCompleteEventArgs e){
			CloudSvcsContentDownloadCompleteHandler handler = contentDownloadCompleteHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Remove drops only the last matching entry. With [h, g, h], removing h leaves [h, g].
		/// </summary>
		public event CloudSvcsContentDownloadCancelledHandler CloudSvcsContentDownloadCancelled
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentDownloadCancelledHandler = (CloudSvcsContentDownloadCancelledHandler)Delegate.Combine(contentDownloadCancelledHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentDownloadCancelledHandler = (CloudSvcsContentDownloadCancelledHandler)Delegate.Remove(contentDownloadCancelledHandler, value);
				GC.KeepAlive(this);
			}
		}
		protected void raise_CloudSvcsContentDownloadCancelled(object sender, CloudSvcsContentDownloadCancelledEventArgs e){
			CloudSvcsContentDownloadCancelledHandler handler = contentDownloadCancelledHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// As elsewhere, each change stores a new delegate in the field. A raise that is already
		/// running keeps using the list it read.
		/// </summary>
		public event CloudSvcsContentDownloadFailedHandler CloudSvcsContentDownloadFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentDownloadFailedHandler = (CloudSvcsContentDownloadFailedHandler)Delegate.Combine(contentDownloadFailedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentDownloadFailedHandler = (CloudSvcsContentDownloadFailedHandler)Delegate.Remove(contentDownloadFailedHandler, value);
				GC.KeepAlive(this);
			}
		}
		protected void raise_CloudSvcsContentDownloadFailed(object sender, CloudSvcsContentDownloadFailedEventArgs e){
			CloudSvcsContentDownloadFailedHandler handler = contentDownloadFailedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// The reloaded event is raised independently of the download and change events above. No
		/// ordering between them is enforced here.
		/// </summary>
		public event CloudSvcsContentReloadedHandler CloudSvcsContentReloaded
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				contentReloadedHandler = (CloudSvcsContentReloadedHandler)Delegate.Combine(contentReloadedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				contentReloadedHandler = (CloudSvcsContentReloadedHandler)Delegate.Remove(contentReloadedHandler, value);
				GC.KeepAlive(this);
			}
		}
		protected void raise_CloudSvcsContentReloaded(object sender, CloudSvcsContentReloadedEventArgs e){
			CloudSvcsContentReloadedHandler handler = contentReloadedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Handlers are kept by reference, so each subscriber stays reachable through this field
		/// until its handler is removed.
		/// </summary>
		public event CloudSvcsSamplesChangedHandler CloudSvcsSamplesChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				samplesChangedHandler = (CloudSvcsSamplesChangedHandler)Delegate.Combine(samplesChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				samplesChangedHandler = (CloudSvcsSamplesChangedHandler)Delegate.Remove(samplesChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		protected void raise_CloudSvcsSamplesChanged(object sender, CloudSvcsSamplesChangedEventArgs e){
			CloudSvcsSamplesChangedHandler handler = samplesChangedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// The connectivity result goes only to handlers subscribed at the moment of the raise. A
		/// later subscriber does not receive earlier results.
		/// </summary>
		public event CloudSvcsConnectivityCheckResultHandler CloudSvcsConnectivityCheckResult
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				connectivityCheckResultHandler = (CloudSvcsConnectivityCheckResultHandler)Delegate.Combine(connectivityCheckResultHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				connectivityCheckResultHandler = (CloudSvcsConnectivityCheckResultHandler)Delegate.Remove(connectivityCheckResultHandler, value);
				GC.KeepAlive(this);
			}
		}
		protected void raise_CloudSvcsConnectivityCheckResult(object sender, CloudSvcsConnectivityCheckResultEventArgs e){
			CloudSvcsConnectivityCheckResultHandler handler = connectivityCheckResultHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// This event uses the same locking and delegate replacement as the others, even though its
		/// name lacks the CloudSvcs prefix.
		/// </summary>
		public event SyncControlledContentChangedHandler SyncControlledContentChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				syncControlledContentChangedHandler = (SyncControlledContentChangedHandler)Delegate.Combine(syncControlledContentChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				syncControlledContentChangedHandler = (SyncControlledContentChangedHandler)Delegate.Remove(syncControlledContentChangedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The caller chooses sender, and it is delivered unchanged to each handler in subscription
		/// order.
		/// </summary>
		protected void raise_SyncControlledContentChanged(object sender, SyncControlledContentChangedEventArgs e){
			SyncControlledContentChangedHandler handler = syncControlledContentChangedHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}

		/// <summary>
		/// Event fired when any system notification is received.
		/// </summary>
		public event Velmelia.Interop.Persona.NotificationHandler Notify
		{
			// This accessor takes the same lock on the instance as every other accessor, so adding
			// to Notify also waits on subscription changes to the other events.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				notificationHandler = (Velmelia.Interop.Persona.NotificationHandler)Delegate.Combine(notificationHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				notificationHandler = (Velmelia.Interop.Persona.NotificationHandler)Delegate.Remove(notificationHandler, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Reads notificationHandler once and invokes it if present. Any exception from a handler
		/// propagates to the caller, and the handlers after it in the list do not run.
		/// </summary>
		protected void raise_Notify(object sender, NotificationEventArgs e){
			Velmelia.Interop.Persona.NotificationHandler handler = notificationHandler;
			if (handler != null) {
				handler(sender, e);
			}
		}
	}
}
