/*
 * Publishes a group of notification events on the interop service, each stored in its own private
 * delegate field of the matching handler type. Subscribing and unsubscribing go through custom add
 * and remove accessors that hold the service instance's monitor while they rebuild that field with
 * Delegate.Combine or Delegate.Remove, and every accessor here shares that one monitor. Firing
 * goes through protected raise_ methods that copy the field once and invoke the copy without
 * taking any lock. One private method stands apart: it answers a rename-artboard notification by
 * opening a rename dialog through the user interface service and returns true as a one-byte
 * boolean.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Services
{
    public partial class InteropService : IService, IDisposable
    {
        /// <summary>
        /// Declaring explicit accessors means the event has no compiler-generated storage;
        /// rendererCacheControlHandler is the whole subscriber list, and it stays null until the
        /// first add of a non-null handler.
        /// </summary>
        public event RendererCacheControlNotificationHandler RendererCacheControlNotification
        {
            // Synchronized on an instance accessor holds the monitor of this for the whole body,
            // the same as wrapping it in lock(this). Outside code that locks the service object
            // therefore also holds off every subscription change in this class until it releases.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combine treats the null field as empty: adding A to null yields A, then adding B
                // yields the list A, B, called in that order. Adding A a second time stores it
                // twice, so A runs twice per raise, and adding null leaves the field as it was.
                // The cast back succeeds because Combine returns the same delegate type it was
                // given.
                rendererCacheControlHandler = (RendererCacheControlNotificationHandler)Delegate.Combine(rendererCacheControlHandler, value);
                // Keeps the service instance reachable until after the field has been replaced, so
                // it is not eligible for collection while the accessor is still running.
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last occurrence of value: with A, B, A stored, removing A
                // leaves A, B. A handler that is not in the list, or null, leaves the field
                // unchanged, and removing the only entry sets the field back to null, which the
                // raise method treats as no subscribers.
                rendererCacheControlHandler = (RendererCacheControlNotificationHandler)Delegate.Remove(rendererCacheControlHandler, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// SpecialName sets the special-name flag on this method in metadata; inside the class and
        /// in derived classes it is still called like any protected method, with an explicit sender
        /// and event data.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RendererCacheControlNotification(object sender, RendererCacheControlNotificationEventArgs e)
        {
            // The field is read once into a local. If another thread removes the last handler
            // between the null test and the call, the local still holds the old list, so the call
            // cannot hit a null reference; handlers added after this read miss this raise, and
            // ones removed after it may still run once more.
            RendererCacheControlNotificationHandler handler = rendererCacheControlHandler;
            // With no subscribers the field is null and the raise does nothing; neither sender nor
            // e is checked, so both reach the handlers exactly as given.
            if (handler != null)
            {
                // Each handler in the list runs in subscription order on the calling thread. An
                // exception from one skips those after it and propagates to the caller of this
                // method. No lock is held here, so a handler may subscribe or unsubscribe during
                // the call; the change applies from the next raise.
                handler(sender, e);
            }
        }
        /// <summary>
        /// Built the same way as the event above, with recentFillAddedHandler as its own list; a
        /// handler added here is never called by any other raise method in this class.
        /// </summary>
        public event RecentFillAddedNotificationHandler RecentFillAddedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegates cannot be changed in place, so Combine builds a new list and the
                // assignment swaps it in; a raise already running on another thread keeps calling
                // the list it copied.
                recentFillAddedHandler = (RecentFillAddedNotificationHandler)Delegate.Combine(recentFillAddedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove matches by delegate equality, which compares target and method: a
                // delegate made from the same method on the same object removes the stored one,
                // while the same method on a different object matches nothing.
                recentFillAddedHandler = (RecentFillAddedNotificationHandler)Delegate.Remove(recentFillAddedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RecentFillAddedNotification(object sender, RecentFillAddedNotificationEventArgs e)
        {
            RecentFillAddedNotificationHandler handler = recentFillAddedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// The field holds a strong reference to each handler's target object, so a subscribed
        /// object stays reachable for as long as this service does, until a matching remove takes
        /// it off the list.
        /// </summary>
        public event RecentLayerBrushesChangedNotificationHandler RecentLayerBrushesChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // A multicast value is appended whole: adding the combination B+C to a list
                // holding A gives A, B, C.
                recentLayerBrushesChangedHandler = (RecentLayerBrushesChangedNotificationHandler)Delegate.Combine(recentLayerBrushesChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // A multicast value is removed only as a contiguous run: from A, B, C, removing
                // B+C leaves A, but removing A+C changes nothing because A and C are not adjacent.
                recentLayerBrushesChangedHandler = (RecentLayerBrushesChangedNotificationHandler)Delegate.Remove(recentLayerBrushesChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RecentLayerBrushesChangedNotification(object sender, RecentLayerBrushesChangedNotificationEventArgs e)
        {
            // The same e object is handed to every handler in turn, so any change one handler
            // makes to its state is visible to the handlers called after it and to the caller once
            // this returns.
            RecentLayerBrushesChangedNotificationHandler handler = recentLayerBrushesChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Subscribers receive whatever sender the raise caller passes, which need not be this
        /// service instance.
        /// </summary>
        public event RecommendCloseDocumentNotificationHandler RecommendCloseDocumentNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                recommendCloseDocumentHandler = (RecommendCloseDocumentNotificationHandler)Delegate.Combine(recommendCloseDocumentHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                recommendCloseDocumentHandler = (RecommendCloseDocumentNotificationHandler)Delegate.Remove(recommendCloseDocumentHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RecommendCloseDocumentNotification(object sender, RecommendCloseDocumentNotificationEventArgs e)
        {
            // Reading the field is a single reference read, which is atomic, so the local holds
            // either the list from before or from after a concurrent accessor swap, never a
            // partial one.
            RecommendCloseDocumentNotificationHandler handler = recommendCloseDocumentHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Both accessors lock the same monitor so that an add and a remove racing on this event
        /// apply one after the other; otherwise both could read the same old list and one change
        /// would be lost.
        /// </summary>
        public event RecommendDefaultToolNotificationHandler RecommendDefaultToolNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                recommendDefaultToolHandler = (RecommendDefaultToolNotificationHandler)Delegate.Combine(recommendDefaultToolHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Unsubscribing a handler that was added twice needs two removes: A, A becomes A
                // after the first and null after the second.
                recommendDefaultToolHandler = (RecommendDefaultToolNotificationHandler)Delegate.Remove(recommendDefaultToolHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RecommendDefaultToolNotification(object sender, RecommendDefaultToolNotificationEventArgs e)
        {
            RecommendDefaultToolNotificationHandler handler = recommendDefaultToolHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Its list is separate from the RecommendDefaultTool list above, despite the similar name;
        /// subscribing to one does not subscribe to the other.
        /// </summary>
        public event RecommendDefaultToolsetNotificationHandler RecommendDefaultToolsetNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                recommendDefaultToolsetHandler = (RecommendDefaultToolsetNotificationHandler)Delegate.Combine(recommendDefaultToolsetHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                recommendDefaultToolsetHandler = (RecommendDefaultToolsetNotificationHandler)Delegate.Remove(recommendDefaultToolsetHandler, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Protected, so only this class and classes derived from it can fire the event; outside
        /// code can only subscribe and unsubscribe.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RecommendDefaultToolsetNotification(object sender, RecommendDefaultToolsetNotificationEventArgs e)
        {
            RecommendDefaultToolsetNotificationHandler handler = recommendDefaultToolsetHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Subscribing before the raise that matters is the only ordering the code requires; a
        /// raise with no subscribers is simply dropped, since nothing here queues or replays it.
        /// </summary>
        public event RecommendSpecificToolNotificationHandler RecommendSpecificToolNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                recommendSpecificToolHandler = (RecommendSpecificToolNotificationHandler)Delegate.Combine(recommendSpecificToolHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                recommendSpecificToolHandler = (RecommendSpecificToolNotificationHandler)Delegate.Remove(recommendSpecificToolHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RecommendSpecificToolNotification(object sender, RecommendSpecificToolNotificationEventArgs e)
        {
            RecommendSpecificToolNotificationHandler handler = recommendSpecificToolHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// The started and ended notifications use separate fields and raise methods, and nothing
        /// here pairs them, so a subscriber that needs both must add itself to each.
        /// </summary>
        public event RemoteInferenceStartedNotificationHandler RemoteInferenceStartedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                remoteInferenceStartedHandler = (RemoteInferenceStartedNotificationHandler)Delegate.Combine(remoteInferenceStartedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                remoteInferenceStartedHandler = (RemoteInferenceStartedNotificationHandler)Delegate.Remove(remoteInferenceStartedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RemoteInferenceStartedNotification(object sender, RemoteInferenceStartedNotificationEventArgs e)
        {
            // No dispatching to another thread happens here; handlers run synchronously on
            // whatever thread calls this method, and the method returns only after the last
            // handler does.
            RemoteInferenceStartedNotificationHandler handler = remoteInferenceStartedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Removing from this event while its field is already null returns null again, so an
        /// unsubscribe without a prior subscribe leaves the field null.
        /// </summary>
        public event RemoteInferenceEndedNotificationHandler RemoteInferenceEndedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                remoteInferenceEndedHandler = (RemoteInferenceEndedNotificationHandler)Delegate.Combine(remoteInferenceEndedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                remoteInferenceEndedHandler = (RemoteInferenceEndedNotificationHandler)Delegate.Remove(remoteInferenceEndedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RemoteInferenceEndedNotification(object sender, RemoteInferenceEndedNotificationEventArgs e)
        {
            RemoteInferenceEndedNotificationHandler handler = remoteInferenceEndedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Add, remove and raise for this event touch only requestOpenDocumentHandler; the monitor
        /// the accessors share with the other events is the only coupling between them.
        /// </summary>
        public event RequestOpenDocumentNotificationHandler RequestOpenDocumentNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                requestOpenDocumentHandler = (RequestOpenDocumentNotificationHandler)Delegate.Combine(requestOpenDocumentHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                requestOpenDocumentHandler = (RequestOpenDocumentNotificationHandler)Delegate.Remove(requestOpenDocumentHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RequestOpenDocumentNotification(object sender, RequestOpenDocumentNotificationEventArgs e)
        {
            RequestOpenDocumentNotificationHandler handler = requestOpenDocumentHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// This event and the private OnRenameArtboardNotification below are separate paths: that
        /// method neither raises this event nor reads its field, so subscribers here are not called
        /// when it runs.
        /// </summary>
        public event RenameArtboardNotificationHandler RenameArtboardNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                renameArtboardHandler = (RenameArtboardNotificationHandler)Delegate.Combine(renameArtboardHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                renameArtboardHandler = (RenameArtboardNotificationHandler)Delegate.Remove(renameArtboardHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RenameArtboardNotification(object sender, RenameArtboardNotificationEventArgs e)
        {
            RenameArtboardNotificationHandler handler = renameArtboardHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// U1 marshals the returned bool as a single unsigned byte, 1 for true and 0 for false,
        /// instead of the four-byte Win32 BOOL used by default, so a native caller reading one byte
        /// gets the right value.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool OnRenameArtboardNotification(RenameArtboardNotificationEventArgs2 notification)
        {
            // The service is looked up from the current application on every call rather than
            // stored, so Application.Current and its registered IUserInterfaceService must exist
            // whenever this method runs.
            var service = Application.Current.GetService<IUserInterfaceService>();
            // The dialog call is made on the thread that delivered the notification, and the
            // method continues only after it returns.
            service.ShowRenameLayerDialog();
            // Keeps this instance reachable until the dialog call has finished, so it cannot
            // become eligible for collection partway through the handler.
            GC.KeepAlive(this);
            // The result is true on every path that reaches here; it does not depend on anything
            // the dialog did.
            return true;
        }
        /// <summary>
        /// Subscribing null here is a no-op, because Combine with a null second argument returns
        /// the first one unchanged.
        /// </summary>
        public event ScaleOverrideSettingsChangedNotificationHandler ScaleOverrideSettingsChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                scaleOverrideSettingsChangedHandler = (ScaleOverrideSettingsChangedNotificationHandler)Delegate.Combine(scaleOverrideSettingsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                scaleOverrideSettingsChangedHandler = (ScaleOverrideSettingsChangedNotificationHandler)Delegate.Remove(scaleOverrideSettingsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ScaleOverrideSettingsChangedNotification(object sender, ScaleOverrideSettingsChangedNotificationEventArgs e)
        {
            ScaleOverrideSettingsChangedNotificationHandler handler = scaleOverrideSettingsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Worked order: subscribing A, then B, then removing A leaves just B, so the next raise
        /// calls only B.
        /// </summary>
        public event SelectShapesAfterCreationChangedNotificationHandler SelectShapesAfterCreationChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                selectShapesAfterCreationChangedHandler = (SelectShapesAfterCreationChangedNotificationHandler)Delegate.Combine(selectShapesAfterCreationChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                selectShapesAfterCreationChangedHandler = (SelectShapesAfterCreationChangedNotificationHandler)Delegate.Remove(selectShapesAfterCreationChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SelectShapesAfterCreationChangedNotification(object sender, SelectShapesAfterCreationChangedNotificationEventArgs e)
        {
            SelectShapesAfterCreationChangedNotificationHandler handler = selectShapesAfterCreationChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// A handler that throws stops the handlers added after it for that raise; one that must
        /// not disturb the others has to catch its own exceptions.
        /// </summary>
        public event SetDetachLinkedAttributesOnEditChangedNotificationHandler SetDetachLinkedAttributesOnEditChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                setDetachLinkedAttributesOnEditChangedHandler = (SetDetachLinkedAttributesOnEditChangedNotificationHandler)Delegate.Combine(setDetachLinkedAttributesOnEditChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                setDetachLinkedAttributesOnEditChangedHandler = (SetDetachLinkedAttributesOnEditChangedNotificationHandler)Delegate.Remove(setDetachLinkedAttributesOnEditChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SetDetachLinkedAttributesOnEditChangedNotification(object sender, SetDetachLinkedAttributesOnEditChangedNotificationEventArgs e)
        {
            SetDetachLinkedAttributesOnEditChangedNotificationHandler handler = setDetachLinkedAttributesOnEditChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// The accessors replace the field only while holding the monitor, but the raise reads it
        /// without one, so a raise racing an add may run with either the old or the new list.
        /// </summary>
        public event SetWindingModeNotificationHandler SetWindingModeNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                setWindingModeHandler = (SetWindingModeNotificationHandler)Delegate.Combine(setWindingModeHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                setWindingModeHandler = (SetWindingModeNotificationHandler)Delegate.Remove(setWindingModeHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SetWindingModeNotification(object sender, SetWindingModeNotificationEventArgs e)
        {
            SetWindingModeNotificationHandler handler = setWindingModeHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Holding the monitor across Combine keeps the read of the old list and the write of the
        /// new one together; an accessor on any event in this class waits until both are done.
        /// </summary>
        public event ShapeChangedNotificationHandler ShapeChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                shapeChangedHandler = (ShapeChangedNotificationHandler)Delegate.Combine(shapeChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                shapeChangedHandler = (ShapeChangedNotificationHandler)Delegate.Remove(shapeChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ShapeChangedNotification(object sender, ShapeChangedNotificationEventArgs e)
        {
            ShapeChangedNotificationHandler handler = shapeChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// A handler that removes itself during its own call still finishes this raise, because the
        /// invocation uses the copied list; it is not called again from the next raise on.
        /// </summary>
        public event ShowContextMenuNotificationHandler ShowContextMenuNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                showContextMenuHandler = (ShowContextMenuNotificationHandler)Delegate.Combine(showContextMenuHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                showContextMenuHandler = (ShowContextMenuNotificationHandler)Delegate.Remove(showContextMenuHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ShowContextMenuNotification(object sender, ShowContextMenuNotificationEventArgs e)
        {
            ShowContextMenuNotificationHandler handler = showContextMenuHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Removing a handler the list never held returns the same list, so the field is reassigned
        /// with its own value and no subscriber changes.
        /// </summary>
        public event ShowPanelNotificationHandler ShowPanelNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                showPanelHandler = (ShowPanelNotificationHandler)Delegate.Combine(showPanelHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                showPanelHandler = (ShowPanelNotificationHandler)Delegate.Remove(showPanelHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ShowPanelNotification(object sender, ShowPanelNotificationEventArgs e)
        {
            ShowPanelNotificationHandler handler = showPanelHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Order of subscribers decides order of calls; a handler that depends on another having
        /// seen the event first must be added after it.
        /// </summary>
        public event SliceOrderChangedNotificationHandler SliceOrderChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                sliceOrderChangedHandler = (SliceOrderChangedNotificationHandler)Delegate.Combine(sliceOrderChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                sliceOrderChangedHandler = (SliceOrderChangedNotificationHandler)Delegate.Remove(sliceOrderChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SliceOrderChangedNotification(object sender, SliceOrderChangedNotificationEventArgs e)
        {
            SliceOrderChangedNotificationHandler handler = sliceOrderChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Adding the same delegate instance to this event and to SlicesChangedNotification below
        /// gives two independent entries; removing it from one leaves the other subscribed.
        /// </summary>
        public event SliceRectsChangedNotificationHandler SliceRectsChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                sliceRectsChangedHandler = (SliceRectsChangedNotificationHandler)Delegate.Combine(sliceRectsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                sliceRectsChangedHandler = (SliceRectsChangedNotificationHandler)Delegate.Remove(sliceRectsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SliceRectsChangedNotification(object sender, SliceRectsChangedNotificationEventArgs e)
        {
            SliceRectsChangedNotificationHandler handler = sliceRectsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        public event SlicesChangedNotificationHandler SlicesChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                slicesChangedHandler = (SlicesChangedNotificationHandler)Delegate.Combine(slicesChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                slicesChangedHandler = (SlicesChangedNotificationHandler)Delegate.Remove(slicesChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SlicesChangedNotification(object sender, SlicesChangedNotificationEventArgs e)
        {
            SlicesChangedNotificationHandler handler = slicesChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Every change made through these accessors is guarded by the instance monitor, so two
        /// threads adding at once both end up in the list, in the order they obtained the monitor.
        /// </summary>
        public event SnappingGridPropsChangedNotificationHandler SnappingGridPropsChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                snappingGridPropsChangedHandler = (SnappingGridPropsChangedNotificationHandler)Delegate.Combine(snappingGridPropsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                snappingGridPropsChangedHandler = (SnappingGridPropsChangedNotificationHandler)Delegate.Remove(snappingGridPropsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SnappingGridPropsChangedNotification(object sender, SnappingGridPropsChangedNotificationEventArgs e)
        {
            SnappingGridPropsChangedNotificationHandler handler = snappingGridPropsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Removing B from a list of A, B, C yields A, C, keeping the relative order of the rest.
        /// </summary>
        public event SnappingOptionsPresetsChangedNotificationHandler SnappingOptionsPresetsChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                snappingOptionsPresetsChangedHandler = (SnappingOptionsPresetsChangedNotificationHandler)Delegate.Combine(snappingOptionsPresetsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                snappingOptionsPresetsChangedHandler = (SnappingOptionsPresetsChangedNotificationHandler)Delegate.Remove(snappingOptionsPresetsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SnappingOptionsPresetsChangedNotification(object sender, SnappingOptionsPresetsChangedNotificationEventArgs e)
        {
            SnappingOptionsPresetsChangedNotificationHandler handler = snappingOptionsPresetsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// A raise of this event and a raise of any other event here do not block one another,
        /// since raise methods take no lock.
        /// </summary>
        public event SnappingSetupChangedNotificationHandler SnappingSetupChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                snappingSetupChangedHandler = (SnappingSetupChangedNotificationHandler)Delegate.Combine(snappingSetupChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                snappingSetupChangedHandler = (SnappingSetupChangedNotificationHandler)Delegate.Remove(snappingSetupChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SnappingSetupChangedNotification(object sender, SnappingSetupChangedNotificationEventArgs e)
        {
            SnappingSetupChangedNotificationHandler handler = snappingSetupChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// If the delegate passed to add is itself a combined list, its invocation list is
        /// appended; the caller's delegate object is not altered.
        /// </summary>
        public event SoloSelectionNotificationHandler SoloSelectionNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                soloSelectionHandler = (SoloSelectionNotificationHandler)Delegate.Combine(soloSelectionHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                soloSelectionHandler = (SoloSelectionNotificationHandler)Delegate.Remove(soloSelectionHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SoloSelectionNotification(object sender, SoloSelectionNotificationEventArgs e)
        {
            SoloSelectionNotificationHandler handler = soloSelectionHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Unsubscribing requires an equal delegate: keeping the delegate passed to add and passing
        /// that same one to remove guarantees a match.
        /// </summary>
        public event SpareChannelsChangedNotificationHandler SpareChannelsChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                spareChannelsChangedHandler = (SpareChannelsChangedNotificationHandler)Delegate.Combine(spareChannelsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                spareChannelsChangedHandler = (SpareChannelsChangedNotificationHandler)Delegate.Remove(spareChannelsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SpareChannelsChangedNotification(object sender, SpareChannelsChangedNotificationEventArgs e)
        {
            SpareChannelsChangedNotificationHandler handler = spareChannelsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        public event SpreadSamplersChangedNotificationHandler SpreadSamplersChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                spreadSamplersChangedHandler = (SpreadSamplersChangedNotificationHandler)Delegate.Combine(spreadSamplersChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                spreadSamplersChangedHandler = (SpreadSamplersChangedNotificationHandler)Delegate.Remove(spreadSamplersChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SpreadSamplersChangedNotification(object sender, SpreadSamplersChangedNotificationEventArgs e)
        {
            SpreadSamplersChangedNotificationHandler handler = spreadSamplersChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Nothing here filters or deduplicates subscribers, so the same handler added from two
        /// places is called twice per raise.
        /// </summary>
        public event SuperResolutionPreviewResolutionChangedNotificationHandler SuperResolutionPreviewResolutionChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                superResolutionPreviewResolutionChangedHandler = (SuperResolutionPreviewResolutionChangedNotificationHandler)Delegate.Combine(superResolutionPreviewResolutionChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                superResolutionPreviewResolutionChangedHandler = (SuperResolutionPreviewResolutionChangedNotificationHandler)Delegate.Remove(superResolutionPreviewResolutionChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SuperResolutionPreviewResolutionChangedNotification(object sender, SuperResolutionPreviewResolutionChangedNotificationEventArgs e)
        {
            SuperResolutionPreviewResolutionChangedNotificationHandler handler = superResolutionPreviewResolutionChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// The backing field for this event is statusTextHandler. Other code that touches the field
        /// directly must use that name.
        /// </summary>
        public event StatusTextNotificationHandler StatusTextNotification
        {
            // Follows the same locking and Combine pattern as the events above; statusTextHandler
            // starts null and holds every current subscriber in call order.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combine runs while the monitor is held, so a concurrent remove on this event
                // sees either the list before this add or the list after it.
                statusTextHandler = (StatusTextNotificationHandler)Delegate.Combine(statusTextHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                statusTextHandler = (StatusTextNotificationHandler)Delegate.Remove(statusTextHandler, value);
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_StatusTextNotification(object sender, StatusTextNotificationEventArgs e)
        {
            // The status text raise reads statusTextHandler once, so the same null-safety and snapshot rules as
            // the other events apply.
            StatusTextNotificationHandler handler = statusTextHandler;
            if (handler != null)
            {
                // The call is synchronous, so a slow status-text handler delays both the code that
                // raised it and every handler after it.
                handler(sender, e);
            }
        }
    }
}
