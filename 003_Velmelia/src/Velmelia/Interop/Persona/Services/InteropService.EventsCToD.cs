/*
 * Exposes a set of notification events, each stored in its own delegate field of this partial
 * class and paired with a protected raise_ method that fires it. Subscribing and unsubscribing go
 * through explicit accessors marked Synchronized, so concurrent add and remove calls on one
 * instance are serialized under a lock on that instance. Raising takes no lock. Each raise_ method
 * reads the field once into a local, does nothing when there are no subscribers, and otherwise
 * calls every subscriber in turn on the calling thread with the sender and arguments it was given.
 */
using System;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Services {
    public partial class InteropService : IService, IDisposable {
        /// <summary>
        /// Explicit accessors replace the field-like event so that the combine and remove on
        /// collectionsReportHandler can carry their own locking; outside code can still only use +=
        /// and -=.
        /// </summary>
        public event CollectionsReportNotificationHandler CollectionsReportNotification {
            // Synchronized on an instance accessor locks this object for the call, so two threads
            // subscribing at once cannot lose each other's handler in the read-combine-write of
            // +=.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { collectionsReportHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { collectionsReportHandler -= value; }
        }

        /// <summary>
        /// Protected, so this class or a derived one can fire the event, while outside code can
        /// only subscribe. The sender is forwarded as passed, so it need not be this service.
        /// </summary>
        protected void raise_CollectionsReportNotification(object sender, CollectionsReportNotificationEventArgs e) {
            // Copying the field first means a remove on another thread between the null check and
            // the call cannot leave a null delegate to invoke. Delegates are immutable, so later
            // changes to the field do not alter this copy.
            CollectionsReportNotificationHandler handler = collectionsReportHandler;
            // With no subscribers the field is null and the method returns without doing anything.
            if (handler != null) {
                // Calls every handler in the invocation list in subscription order. If one throws,
                // the rest are skipped and the exception reaches whoever called
                // raise_CollectionsReportNotification.
                handler(sender, e);
            }
        }

        /// <summary>
        /// Adding the same handler twice puts it in colourContextHandler twice, so it runs twice on
        /// each raise.
        /// </summary>
        public event ColourContextChangedNotificationHandler ColourContextChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { colourContextHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { colourContextHandler -= value; }
        }

        /// <summary>
        /// A handler removed on another thread after the field was copied still runs once for this
        /// raise, because the local copy already holds it.
        /// </summary>
        protected void raise_ColourContextChangedNotification(object sender, ColourContextChangedNotificationEventArgs e) {
            ColourContextChangedNotificationHandler handler = colourContextHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Removing a handler that was never added leaves colourPickerPreviewHandler unchanged, and
        /// removing the last one sets it back to null.
        /// </summary>
        public event ColourPickerPreviewUpdateNotificationHandler
            ColourPickerPreviewUpdateNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { colourPickerPreviewHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { colourPickerPreviewHandler -= value; }
        }

        /// <summary>
        /// Runs synchronously on the caller's thread, and returns only after every subscriber has
        /// finished.
        /// </summary>
        protected void raise_ColourPickerPreviewUpdateNotification(object sender, ColourPickerPreviewUpdateNotificationEventArgs e) {
            ColourPickerPreviewUpdateNotificationHandler handler = colourPickerPreviewHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// When a handler appears more than once, one remove takes out only its last occurrence in
        /// pickColourResultHandler and leaves the earlier copy subscribed.
        /// </summary>
        public event PickColourResultNotificationHandler PickColourResultNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { pickColourResultHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { pickColourResultHandler -= value; }
        }

        /// <summary>
        /// The arguments object is not checked, so a null e reaches each subscriber as null.
        /// </summary>
        protected void raise_PickColourResultNotification(object sender, PickColourResultNotificationEventArgs e) {
            PickColourResultNotificationHandler handler = pickColourResultHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// These accessors lock the service instance itself, so any other code that locks on this
        /// object contends with subscribe and unsubscribe.
        /// </summary>
        public event ConstraintsChangedNotificationHandler ConstraintsChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { constraintsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { constraintsChangedHandler -= value; }
        }

        /// <summary>
        /// Because raising holds no lock, a subscriber may add or remove handlers from inside its
        /// callback without blocking. Such changes affect the next raise, not the current one.
        /// </summary>
        protected void raise_ConstraintsChangedNotification(object sender, ConstraintsChangedNotificationEventArgs e) {
            ConstraintsChangedNotificationHandler handler = constraintsChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Adding null is accepted and leaves currentArtboardChangedHandler as it was, because
        /// combining a delegate with null yields that delegate.
        /// </summary>
        public event CurrentArtboardChangedNotificationHandler CurrentArtboardChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { currentArtboardChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { currentArtboardChangedHandler -= value; }
        }

        /// <summary>
        /// Example: with handlers A then B subscribed, a raise calls A(sender, e) and then
        /// B(sender, e); if A throws, B is not called.
        /// </summary>
        protected void raise_CurrentArtboardChangedNotification(object sender, CurrentArtboardChangedNotificationEventArgs e) {
            CurrentArtboardChangedNotificationHandler handler = currentArtboardChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Each event has its own backing field, here currentSpreadChangedHandler, so subscribers
        /// to one notification are not called for another.
        /// </summary>
        public event CurrentSpreadChangedNotificationHandler CurrentSpreadChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { currentSpreadChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { currentSpreadChangedHandler -= value; }
        }

        /// <summary>
        /// The raiser gets nothing back and has no way to learn how many subscribers ran.
        /// </summary>
        protected void raise_CurrentSpreadChangedNotification(object sender, CurrentSpreadChangedNotificationEventArgs e) {
            CurrentSpreadChangedNotificationHandler handler = currentSpreadChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The accessors only update currentSpreadDimensionsChangedHandler and raise nothing, so a
        /// new subscriber hears nothing until the next raise.
        /// </summary>
        public event CurrentSpreadDimensionsChangedNotificationHandler
            CurrentSpreadDimensionsChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { currentSpreadDimensionsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { currentSpreadDimensionsChangedHandler -= value; }
        }

        /// <summary>
        /// Reading the field once keeps the check and the call consistent: both see the same
        /// delegate even if subscriptions change concurrently.
        /// </summary>
        protected void raise_CurrentSpreadDimensionsChangedNotification(object sender, CurrentSpreadDimensionsChangedNotificationEventArgs e) {
            CurrentSpreadDimensionsChangedNotificationHandler handler = currentSpreadDimensionsChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// += stores a new combined delegate in cursorChangedHandler rather than changing the old
        /// one, which is what lets the raise_ methods work on a snapshot.
        /// </summary>
        public event CursorChangedNotificationHandler CursorChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cursorChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cursorChangedHandler -= value; }
        }

        /// <summary>
        /// All subscribers receive the same e instance, so a change one handler makes to it is
        /// visible to the handlers called after it.
        /// </summary>
        protected void raise_CursorChangedNotification(object sender, CursorChangedNotificationEventArgs e) {
            CursorChangedNotificationHandler handler = cursorChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Add and remove each hold the instance lock only while they update
        /// defaultFileExportOptionsChangedHandler.
        /// </summary>
        public event DefaultFileExportOptionsChangedNotificationHandler
            DefaultFileExportOptionsChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { defaultFileExportOptionsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { defaultFileExportOptionsChangedHandler -= value; }
        }

        /// <summary>
        /// Does not wait for the accessor lock, so it may run on one thread while another thread is
        /// subscribing.
        /// </summary>
        protected void raise_DefaultFileExportOptionsChangedNotification(object sender, DefaultFileExportOptionsChangedNotificationEventArgs e) {
            DefaultFileExportOptionsChangedNotificationHandler handler = defaultFileExportOptionsChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// These accessors write defaultShapeChangedHandler under the instance lock, while
        /// raise_DefaultShapeChangedNotification reads it without the lock.
        /// </summary>
        public event DefaultShapeChangedNotificationHandler DefaultShapeChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { defaultShapeChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { defaultShapeChangedHandler -= value; }
        }

        /// <summary>
        /// If nothing ever subscribed, or every subscriber was removed again, the field is null and
        /// raising does nothing.
        /// </summary>
        protected void raise_DefaultShapeChangedNotification(object sender, DefaultShapeChangedNotificationEventArgs e) {
            DefaultShapeChangedNotificationHandler handler = defaultShapeChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Removal matches delegates by equality: a new delegate for the same method on the same
        /// target removes an earlier subscription.
        /// </summary>
        public event DescriptionChangedNotificationHandler DescriptionChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { descriptionChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { descriptionChangedHandler -= value; }
        }

        /// <summary>
        /// A subscriber that throws stops delivery to later subscribers for this raise only;
        /// descriptionChangedHandler itself stays intact for the next raise.
        /// </summary>
        protected void raise_DescriptionChangedNotification(object sender, DescriptionChangedNotificationEventArgs e) {
            DescriptionChangedNotificationHandler handler = descriptionChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        public event DevelopAssistantActionNotificationHandler
            DevelopAssistantActionNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { developAssistantActionHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { developAssistantActionHandler -= value; }
        }

        /// <summary>
        /// Example: subscribe A, subscribe B, then remove A on another thread while this method is
        /// between the copy and the call. This raise still calls A and B; the next one calls only
        /// B.
        /// </summary>
        protected void raise_DevelopAssistantActionNotification(object sender, DevelopAssistantActionNotificationEventArgs e) {
            DevelopAssistantActionNotificationHandler handler = developAssistantActionHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// While a subscriber's delegate sits in developBlemishSetsChangedHandler, its target
        /// object stays reachable for as long as this service is, until it is removed.
        /// </summary>
        public event DevelopBlemishSetsChangedNotificationHandler
            DevelopBlemishSetsChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { developBlemishSetsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { developBlemishSetsChangedHandler -= value; }
        }

        /// <summary>
        /// The only guard is the null check; sender and e reach subscribers without any validation.
        /// </summary>
        protected void raise_DevelopBlemishSetsChangedNotification(object sender, DevelopBlemishSetsChangedNotificationEventArgs e) {
            DevelopBlemishSetsChangedNotificationHandler handler = developBlemishSetsChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Because every accessor here locks the same object, a remove on
        /// developParamsChangedHandler cannot run at the same time as an add on any event field in
        /// this class.
        /// </summary>
        public event DevelopParamsChangedNotificationHandler DevelopParamsChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { developParamsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { developParamsChangedHandler -= value; }
        }

        /// <summary>
        /// Delivery is strictly sequential: the second subscriber starts only after the first
        /// returns.
        /// </summary>
        protected void raise_DevelopParamsChangedNotification(object sender, DevelopParamsChangedNotificationEventArgs e) {
            DevelopParamsChangedNotificationHandler handler = developParamsChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// A remove here blocks only other add and remove calls on this instance, not a delivery
        /// already under way.
        /// </summary>
        public event DevelopParamsOverlaySetsChangedNotificationHandler
            DevelopParamsOverlaySetsChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { developParamsOverlaySetsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { developParamsOverlaySetsChangedHandler -= value; }
        }

        /// <summary>
        /// Example: with no handlers, developParamsOverlaySetsChangedHandler is null, so handler is
        /// null and the call ends at the check.
        /// </summary>
        protected void raise_DevelopParamsOverlaySetsChangedNotification(object sender, DevelopParamsOverlaySetsChangedNotificationEventArgs e) {
            DevelopParamsOverlaySetsChangedNotificationHandler handler = developParamsOverlaySetsChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// += and -= here are Delegate.Combine and Delegate.Remove on
        /// developSnapshotsChangedHandler, so handlers are called in the order they were added.
        /// </summary>
        public event DevelopSnapshotsChangedNotificationHandler
            DevelopSnapshotsChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { developSnapshotsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { developSnapshotsChangedHandler -= value; }
        }

        /// <summary>
        /// The snapshot in handler is what gets invoked. Assigning to the field during the call
        /// does not change which subscribers run now.
        /// </summary>
        protected void raise_DevelopSnapshotsChangedNotification(object sender, DevelopSnapshotsChangedNotificationEventArgs e) {
            DevelopSnapshotsChangedNotificationHandler handler = developSnapshotsChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The lock belongs to each instance, so two InteropService objects can take subscribers
        /// concurrently without waiting on each other.
        /// </summary>
        public event DocSnappingGridChangedNotificationHandler
            DocSnappingGridChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { docSnappingGridChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { docSnappingGridChangedHandler -= value; }
        }

        /// <summary>
        /// Exceptions are not caught here, so a failing subscriber's error surfaces at the raise
        /// site instead of being swallowed.
        /// </summary>
        protected void raise_DocSnappingGridChangedNotification(object sender, DocSnappingGridChangedNotificationEventArgs e) {
            DocSnappingGridChangedNotificationHandler handler = docSnappingGridChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The accessor body is a single compound assignment. The Synchronized attribute is what
        /// makes that read-modify-write atomic with respect to other accessor calls.
        /// </summary>
        public event DocSnappingOptionsChangedNotificationHandler
            DocSnappingOptionsChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { docSnappingOptionsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { docSnappingOptionsChangedHandler -= value; }
        }

        /// <summary>
        /// Raising twice in a row delivers twice, because repeated notifications are not merged.
        /// </summary>
        protected void raise_DocSnappingOptionsChangedNotification(object sender, DocSnappingOptionsChangedNotificationEventArgs e) {
            DocSnappingOptionsChangedNotificationHandler handler = docSnappingOptionsChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Subscriptions in documentBehindHistogramChangedHandler last until they are removed,
        /// because these accessors never clear the field.
        /// </summary>
        public event DocumentBehindHistogramChangedNotificationHandler
            DocumentBehindHistogramChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentBehindHistogramChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentBehindHistogramChangedHandler -= value; }
        }

        /// <summary>
        /// The local is typed as the event's own delegate, so the compiler checks the invocation
        /// against that signature.
        /// </summary>
        protected void raise_DocumentBehindHistogramChangedNotification(object sender, DocumentBehindHistogramChangedNotificationEventArgs e) {
            DocumentBehindHistogramChangedNotificationHandler handler = documentBehindHistogramChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// An empty subscriber list is null rather than an empty delegate, which is why the
        /// matching raise method tests for null.
        /// </summary>
        public event DocumentCacheBitmapChangedNotificationHandler
            DocumentCacheBitmapChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentCacheBitmapChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentCacheBitmapChangedHandler -= value; }
        }

        /// <summary>
        /// sender is typed object, so subscribers must cast it before using it as anything more
        /// specific.
        /// </summary>
        protected void raise_DocumentCacheBitmapChangedNotification(object sender, DocumentCacheBitmapChangedNotificationEventArgs e) {
            DocumentCacheBitmapChangedNotificationHandler handler = documentCacheBitmapChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// documentDefaultsChangedHandler is the only storage for this event's subscribers. With
        /// explicit accessors, the event itself holds no delegate.
        /// </summary>
        public event DocumentDefaultsChangedNotificationHandler DocumentDefaultsChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentDefaultsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentDefaultsChangedHandler -= value; }
        }

        /// <summary>
        /// The raiser is blocked for the combined running time of all handlers, because no call is
        /// dispatched asynchronously.
        /// </summary>
        protected void raise_DocumentDefaultsChangedNotification(object sender, DocumentDefaultsChangedNotificationEventArgs e) {
            DocumentDefaultsChangedNotificationHandler handler = documentDefaultsChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Each add makes one more entry, so after n adds of a handler it takes n removes before
        /// that handler stops being called.
        /// </summary>
        public event DocumentHasBecomeDirtyNotificationHandler
            DocumentHasBecomeDirtyNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentHasBecomeDirtyHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentHasBecomeDirtyHandler -= value; }
        }

        /// <summary>
        /// Example: a handler added twice and removed once is left with one copy in
        /// documentHasBecomeDirtyHandler, and this raise calls it once.
        /// </summary>
        protected void raise_DocumentHasBecomeDirtyNotification(object sender, DocumentHasBecomeDirtyNotificationEventArgs e) {
            DocumentHasBecomeDirtyNotificationHandler handler = documentHasBecomeDirtyHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Outside this class the event allows only += and -=, so other code cannot read or invoke
        /// documentHistoryChangedHandler directly.
        /// </summary>
        public event DocumentHistoryChangedNotificationHandler DocumentHistoryChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentHistoryChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentHistoryChangedHandler -= value; }
        }

        /// <summary>
        /// Fires only what documentHistoryChangedHandler holds at the moment of the read.
        /// </summary>
        protected void raise_DocumentHistoryChangedNotification(object sender, DocumentHistoryChangedNotificationEventArgs e) {
            DocumentHistoryChangedNotificationHandler handler = documentHistoryChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Add and remove keep the same locking as the other events, so
        /// documentHistoryIndexChangedHandler changes atomically with respect to them.
        /// </summary>
        public event DocumentHistoryIndexChangedNotificationHandler
            DocumentHistoryIndexChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentHistoryIndexChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentHistoryIndexChangedHandler -= value; }
        }

        /// <summary>
        /// A subscriber added on another thread after the copy is not called until the next raise.
        /// </summary>
        protected void raise_DocumentHistoryIndexChangedNotification(object sender, DocumentHistoryIndexChangedNotificationEventArgs e) {
            DocumentHistoryIndexChangedNotificationHandler handler = documentHistoryIndexChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Subscribing during a raise of this event on another thread is allowed and waits only for
        /// other accessor calls.
        /// </summary>
        public event DocumentHistogramChangedNotificationHandler
            DocumentHistogramChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentHistogramChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentHistogramChangedHandler -= value; }
        }

        /// <summary>
        /// Because the null check and the call use the local, handler cannot turn null in between.
        /// </summary>
        protected void raise_DocumentHistogramChangedNotification(object sender, DocumentHistogramChangedNotificationEventArgs e) {
            DocumentHistogramChangedNotificationHandler handler = documentHistogramChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The field name documentIccProfileChangedHandler uses a different casing from the event
        /// name; the accessors bind to the field as written.
        /// </summary>
        public event DocumentICCProfileChangedNotificationHandler
            DocumentICCProfileChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentIccProfileChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentIccProfileChangedHandler -= value; }
        }

        /// <summary>
        /// Subscribers run one after another on this thread, in the order they were combined into
        /// documentIccProfileChangedHandler.
        /// </summary>
        protected void raise_DocumentICCProfileChangedNotification(object sender, DocumentICCProfileChangedNotificationEventArgs e) {
            DocumentICCProfileChangedNotificationHandler handler = documentIccProfileChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Both accessors take the instance lock, so a concurrent add and remove on
        /// documentLoadingFullBitmapDataChangedHandler both take effect, one after the other.
        /// </summary>
        public event DocumentLoadingFullBitmapDataChangedNotificationHandler
            DocumentLoadingFullBitmapDataChangedNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentLoadingFullBitmapDataChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentLoadingFullBitmapDataChangedHandler -= value; }
        }

        /// <summary>
        /// An exception from any subscriber ends this call early and propagates to the caller.
        /// </summary>
        protected void raise_DocumentLoadingFullBitmapDataChangedNotification(object sender, DocumentLoadingFullBitmapDataChangedNotificationEventArgs e) {
            DocumentLoadingFullBitmapDataChangedNotificationHandler handler = documentLoadingFullBitmapDataChangedHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// documentPaletteHandler starts out null until the first add, and goes back to null once
        /// its last handler is removed.
        /// </summary>
        public event DocumentPaletteNotificationHandler DocumentPaletteNotification {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { documentPaletteHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { documentPaletteHandler -= value; }
        }

        /// <summary>
        /// Passes sender and e unchanged to each subscriber; with no subscribers nothing happens.
        /// </summary>
        protected void raise_DocumentPaletteNotification(object sender, DocumentPaletteNotificationEventArgs e) {
            DocumentPaletteNotificationHandler handler = documentPaletteHandler;
            if (handler != null) {
                handler(sender, e);
            }
        }
    }
}
