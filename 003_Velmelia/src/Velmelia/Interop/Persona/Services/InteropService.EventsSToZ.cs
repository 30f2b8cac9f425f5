/*
 * Each notification of InteropService is exposed as an event with hand-written add and remove
 * accessors over its own private delegate field, and protected raise_ methods deliver a
 * notification to its current subscribers. Subscribing runs under the monitor of this instance,
 * because every accessor is marked Synchronized, and then calls GC.KeepAlive. As a result, all
 * accessors of every event here wait for one another and for any code that locks on the same
 * instance. A raise takes no lock: it copies the field into a local, checks for null and calls the
 * handlers on the raising thread. Subscribing and raising can happen in any order, and a raise
 * before any subscription simply calls nothing.
 */
using System;

namespace Velmelia.Interop.Persona.Services
{
    public partial class InteropService : IService, IDisposable
    {
        /// <summary>
        /// These custom accessors stand in for a field-like event so that each subscription change
        /// runs under the instance monitor and ends with GC.KeepAlive, while subscribers still use
        /// ordinary += and -= on the event.
        /// </summary>
        public event StoryChangedNotificationHandler StoryChangedNotification
        {
            // Synchronized on an instance method locks on this object, so this add, every other
            // accessor in the class and any lock on the same instance exclude one another.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The += stores a newly combined delegate. Adding null leaves the field unchanged,
                // and adding the same handler twice makes it run twice per raise.
                storyChangedHandler += value;
                // This keeps the instance reachable until after the field is written and has no
                // other effect.
                GC.KeepAlive(this);
            }
            // The remove takes the same monitor as add, so an add and a remove racing on two
            // threads cannot lose each other's update to the field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // The -= drops the last matching entry in the invocation list. Removing a handler
                // that was never added, or removing from a null field, changes nothing, and
                // removing the only handler sets the field to null.
                storyChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// SpecialName only marks the name in metadata. C# code still calls this as an ordinary
        /// protected method, so derived classes can raise the event as well.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_StoryChangedNotification(object sender, StoryChangedNotificationEventArgs e)
        {
            // The field is read without taking the monitor. Delegates are immutable, so an add or
            // remove that runs after this read affects the next raise, not this one.
            StoryChangedNotificationHandler handler = this.storyChangedHandler;
            if (handler != null)
            {
                // Handlers run synchronously on the caller's thread in subscription order. If one
                // throws, the rest are skipped and the exception reaches whoever called this
                // method.
                handler(sender, e);
            }
        }

        public event StoryCountsNotificationHandler StoryCountsNotification
        {
            // Monitors are reentrant, so a thread that already holds this instance's monitor can
            // enter this add again, while other threads wait.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: subscribing A and then B stores a delegate whose list is A, B, so each
                // raise calls A before B.
                storyCountsHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Example: with the list A, B, A, removing A once leaves A, B, because the last
                // occurrence is the one taken out.
                storyCountsHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_StoryCountsNotification(object sender, StoryCountsNotificationEventArgs e)
        {
            // This method takes no lock, so a handler may call the add or remove accessors while
            // it runs; its changes apply from the next raise.
            StoryCountsNotificationHandler handler = this.storyCountsHandler;
            if (handler != null)
            {
                // Neither sender nor e is checked for null here, and every handler receives the
                // same e object.
                handler(sender, e);
            }
        }

        public event SwitchToAdjustmentBrushAndSetAdjustmentParameterNotificationHandler SwitchToAdjustmentBrushAndSetAdjustmentParameterNotification
        {
            // The monitor is held only while the field is rewritten, and no subscriber code runs
            // under it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The field is replaced rather than changed in place, so a raise that already
                // copied the old delegate keeps calling the old list.
                switchToAdjustmentBrushHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removal matches delegates by target and method. A second lambda written with the
                // same body is a different method, so removing it leaves the original subscribed.
                switchToAdjustmentBrushHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SwitchToAdjustmentBrushAndSetAdjustmentParameterNotification(object sender, SwitchToAdjustmentBrushAndSetAdjustmentParameterNotificationEventArgs e)
        {
            SwitchToAdjustmentBrushAndSetAdjustmentParameterNotificationHandler handler = this.switchToAdjustmentBrushHandler;
            if (handler != null)
            {
                // Because one e instance is shared, any change an earlier handler makes to it is
                // visible to later handlers in the same raise.
                handler(sender, e);
            }
        }

        /// <summary>
        /// The backing field is symbolsChangedHandler. The accessors and raise_SymbolsChangedNotification must all
        /// keep using that same field, or raises will miss subscribers.
        /// </summary>
        public event SymbolsChangedNotificationHandler SymbolsChangedNotification
        {
            // This add shares the instance monitor with the accessors of every other event in the
            // class, so frequent subscription changes on one event delay subscription on all of
            // them.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: subscribing three distinct handlers gives a list of three, and each
                // raise then makes three calls.
                symbolsChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // If the field is already null, -= leaves it null rather than throwing.
                symbolsChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_SymbolsChangedNotification(object sender, SymbolsChangedNotificationEventArgs e)
        {
            // Reading symbolsChangedHandler into a local gives the same snapshot guarantee as the other raise
            // methods.
            SymbolsChangedNotificationHandler handler = this.symbolsChangedHandler;
            if (handler != null)
            {
                // A throwing handler ends the walk over the invocation list, so handlers after it
                // are not called for this raise.
                handler(sender, e);
            }
        }

        public event TableFormatsChangedNotificationHandler TableFormatsChangedNotification
        {
            // The lock covers both the read and the write inside +=, so two concurrent adds both
            // end up in the list.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The instance stays reachable until this call, even if the caller has dropped its
                // last reference.
                tableFormatsChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                tableFormatsChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_TableFormatsChangedNotification(object sender, TableFormatsChangedNotificationEventArgs e)
        {
            TableFormatsChangedNotificationHandler handler = this.tableFormatsChangedHandler;
            if (handler != null)
            {
                // The handler's return path leads straight back to the raiser; nothing here
                // catches or logs an exception.
                handler(sender, e);
            }
        }

        public event TerminateApplicationNotificationHandler TerminateApplicationNotification
        {
            // Entering this add blocks while another thread is inside any accessor of this
            // instance or holds a lock on it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                terminateApplicationHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // After this returns, any raise that reads the field afterwards no longer calls
                // the removed handler.
                terminateApplicationHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_TerminateApplicationNotification(object sender, TerminateApplicationNotificationEventArgs e)
        {
            TerminateApplicationNotificationHandler handler = this.terminateApplicationHandler;
            if (handler != null)
            {
                // The raise returns only after every handler has returned, so slow work in a
                // handler delays the code that raised TerminateApplicationNotification.
                handler(sender, e);
            }
        }

        public event TextFrameChangedNotificationHandler TextFrameChangedNotification
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: with A already subscribed, subscribing A again gives the list A, A, and
                // one raise calls A twice.
                textFrameChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Example: from the list A, A, one -= A leaves A, so a handler subscribed twice
                // must be removed twice to stop all calls.
                textFrameChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_TextFrameChangedNotification(object sender, TextFrameChangedNotificationEventArgs e)
        {
            TextFrameChangedNotificationHandler handler = this.textFrameChangedHandler;
            if (handler != null)
            {
                // A handler that unsubscribes itself while running does not stop later handlers in
                // this raise, because the copied list is unchanged.
                handler(sender, e);
            }
        }

        public event TextStylesSavedNotificationHandler TextStylesSavedNotification
        {
            // The lock is taken on entry to the accessor and released on return, including when
            // the body throws.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The new list is the old list followed by value, so a later subscriber is called
                // after all earlier ones.
                textStylesSavedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing during a raise on another thread waits only for the monitor, not for
                // that raise to finish, because raises never hold the monitor.
                textStylesSavedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_TextStylesSavedNotification(object sender, TextStylesSavedNotificationEventArgs e)
        {
            TextStylesSavedNotificationHandler handler = this.textStylesSavedHandler;
            if (handler != null)
            {
                // Handlers are called in the order the add accessor appended them.
                handler(sender, e);
            }
        }

        public event TextStyleSheetNotificationHandler TextStyleSheetNotification
        {
            // Taking the lock and writing the field together make each subscription a single step
            // relative to the other accessors of this instance.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                textStyleSheetHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // A handler bound to a different object instance has a different target, so it is
                // a different entry and is left in place.
                textStyleSheetHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_TextStyleSheetNotification(object sender, TextStyleSheetNotificationEventArgs e)
        {
            TextStyleSheetNotificationHandler handler = this.textStyleSheetHandler;
            if (handler != null)
            {
                // Nothing is queued or deferred: handlers run before this call returns, on
                // whatever thread called the raise.
                handler(sender, e);
            }
        }

        public event TextWrapChangedNotificationHandler TextWrapChangedNotification
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // If value is itself a multicast delegate, each of its entries is appended in
                // order.
                textWrapChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // A multicast value is removed only where it appears as a contiguous run; the last
                // such run goes. Example: from A, B, C, removing A+B leaves C, while removing A+C
                // changes nothing.
                textWrapChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_TextWrapChangedNotification(object sender, TextWrapChangedNotificationEventArgs e)
        {
            TextWrapChangedNotificationHandler handler = this.textWrapChangedHandler;
            if (handler != null)
            {
                // With a single subscriber, the call goes straight to that handler; with several,
                // they run one after another.
                handler(sender, e);
            }
        }

        public event ToneMapInitialisedNotificationHandler ToneMapInitialisedNotification
        {
            // As with the other adds here, the monitor is the instance itself, not a private lock
            // object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: after two subscriptions and one matching removal, the list holds one
                // entry and each raise makes one call.
                toneMapInitialisedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing a handler while another thread is adding one is serialized by the
                // monitor, so the final list reflects both changes.
                toneMapInitialisedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ToneMapInitialisedNotification(object sender, ToneMapInitialisedNotificationEventArgs e)
        {
            ToneMapInitialisedNotificationHandler handler = this.toneMapInitialisedHandler;
            if (handler != null)
            {
                // Any exception thrown by a handler propagates out of
                // raise_ToneMapInitialisedNotification unchanged.
                handler(sender, e);
            }
        }

        public event ToneMapParamsChangedNotificationHandler ToneMapParamsChangedNotification
        {
            // Every accessor in this class uses the same pattern, so the order in which threads
            // enter them decides the final order of the list.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: thread one adds A while thread two adds B; whichever enters the monitor
                // first is called first at every later raise.
                toneMapParamsChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // When value is null, -= leaves the field as it was.
                toneMapParamsChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ToneMapParamsChangedNotification(object sender, ToneMapParamsChangedNotificationEventArgs e)
        {
            ToneMapParamsChangedNotificationHandler handler = this.toneMapParamsChangedHandler;
            if (handler != null)
            {
                // Handlers that subscribe new handlers during this call do not see those new
                // handlers run in the same raise.
                handler(sender, e);
            }
        }

        public event ToneMapParamsOverlaySetsChangedNotificationHandler ToneMapParamsOverlaySetsChangedNotification
        {
            // The lock guards only the field update; it does not order raises against
            // subscriptions.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Subscribing returns as soon as the field is updated; the handler first runs at
                // the next raise.
                toneMapParamsOverlaySetsChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Example: from the list A, B, C, removing B leaves A, C, and later raises call A
                // and then C.
                toneMapParamsOverlaySetsChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ToneMapParamsOverlaySetsChangedNotification(object sender, ToneMapParamsOverlaySetsChangedNotificationEventArgs e)
        {
            ToneMapParamsOverlaySetsChangedNotificationHandler handler = this.toneMapParamsOverlaySetsChangedHandler;
            if (handler != null)
            {
                // One raise makes one pass over the copied list, calling each entry once per time
                // it was subscribed.
                handler(sender, e);
            }
        }

        /// <summary>
        /// The backing field is toolParametersChangedHandler. Both accessors and raise_ToolParametersChangedNotification
        /// must refer to it.
        /// </summary>
        public event ToolParametersChangedNotificationHandler ToolParametersChangedNotification
        {
            // This add waits on the same monitor as every accessor of this instance, including
            // those of unrelated events.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // A handler subscribed here from inside a running raise is called only from the
                // next raise on.
                toolParametersChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // The handler must be the same delegate, or one with the same target and method,
                // for the removal to take effect.
                toolParametersChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ToolParametersChangedNotification(object sender, ToolParametersChangedNotificationEventArgs e)
        {
            // The snapshot is taken from toolParametersChangedHandler, consistent with the accessors above.
            ToolParametersChangedNotificationHandler handler = this.toolParametersChangedHandler;
            if (handler != null)
            {
                // The raise passes sender through as given, so handlers cannot rely on it being
                // this instance.
                handler(sender, e);
            }
        }

        public event ToolTransformChangedNotificationHandler ToolTransformChangedNotification
        {
            // The accessors of ToolTransformChangedNotification follow the locking pattern used by
            // every event in this class.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: adding A, B and then A gives A, B, A, and a raise calls A, B, A in that
                // order.
                toolTransformChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // From A, B, A, one removal of A leaves A, B; a second leaves B.
                toolTransformChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ToolTransformChangedNotification(object sender, ToolTransformChangedNotificationEventArgs e)
        {
            ToolTransformChangedNotificationHandler handler = this.toolTransformChangedHandler;
            if (handler != null)
            {
                // Handler exceptions are not caught, so a handler that throws hides the
                // notification from every handler after it.
                handler(sender, e);
            }
        }

        public event TransformObjectsSeparatelyChangedNotificationHandler TransformObjectsSeparatelyChangedNotification
        {
            // The monitor is released when the accessor returns, so a long chain of handlers does
            // not prolong it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The field starts null until the first handler is added.
                transformObjectsSeparatelyChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // If the removal empties the list, the field becomes null and later raises call
                // nothing.
                transformObjectsSeparatelyChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_TransformObjectsSeparatelyChangedNotification(object sender, TransformObjectsSeparatelyChangedNotificationEventArgs e)
        {
            TransformObjectsSeparatelyChangedNotificationHandler handler = this.transformObjectsSeparatelyChangedHandler;
            if (handler != null)
            {
                // Handlers run inside this call, so code after the raise runs only once all
                // handlers have returned.
                handler(sender, e);
            }
        }

        public event TwoUpStartNotificationHandler TwoUpStartNotification
        {
            // Because the monitor is shared, TwoUpStart and TwoUpStop subscriptions cannot
            // interleave with each other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // A handler added twice here is also called twice per raise.
                twoUpStartHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing a handler that was subscribed to TwoUpStopNotification but not to this
                // event leaves this list unchanged, because each event has its own field.
                twoUpStartHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_TwoUpStartNotification(object sender, TwoUpStartNotificationEventArgs e)
        {
            TwoUpStartNotificationHandler handler = this.twoUpStartHandler;
            if (handler != null)
            {
                // The same e object goes to each subscriber in turn.
                handler(sender, e);
            }
        }

        public event TwoUpStopNotificationHandler TwoUpStopNotification
        {
            // The lock keeps the read and rewrite of twoUpStopHandler together.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Each event keeps its own list, so subscribing here does not subscribe to
                // TwoUpStartNotification.
                twoUpStopHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Example: with one subscriber, this removal sets the field to null.
                twoUpStopHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_TwoUpStopNotification(object sender, TwoUpStopNotificationEventArgs e)
        {
            TwoUpStopNotificationHandler handler = this.twoUpStopHandler;
            if (handler != null)
            {
                // A handler that throws leaves later handlers uncalled and sends the exception to
                // the raiser.
                handler(sender, e);
            }
        }

        public event UIColoursChangedNotificationHandler UIColoursChangedNotification
        {
            // This add blocks while any other accessor of this instance is running on another
            // thread.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: subscribing A then B makes each raise call A, then B.
                uiColoursChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Only the last matching entry is removed per call.
                uiColoursChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_UIColoursChangedNotification(object sender, UIColoursChangedNotificationEventArgs e)
        {
            UIColoursChangedNotificationHandler handler = this.uiColoursChangedHandler;
            if (handler != null)
            {
                // The call is synchronous; progress or colour updates made in handlers are
                // finished when this returns.
                handler(sender, e);
            }
        }

        public event UpdateLoadProgressNotificationHandler UpdateLoadProgressNotification
        {
            // Frequent progress updates raise this event without the monitor, so they never wait
            // for subscription changes.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // A handler subscribed partway through a load receives only the notifications
                // raised after the field was updated.
                updateLoadProgressHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removal matches by target and method, so only the exact handler that was added
                // comes out.
                updateLoadProgressHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_UpdateLoadProgressNotification(object sender, UpdateLoadProgressNotificationEventArgs e)
        {
            UpdateLoadProgressNotificationHandler handler = this.updateLoadProgressHandler;
            if (handler != null)
            {
                // Every notification runs all handlers before the raiser can continue, so handler
                // cost adds to each raise.
                handler(sender, e);
            }
        }

        public event UpdateProgressNotificationHandler UpdateProgressNotification
        {
            // Like every accessor here, this locks on the instance itself.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: two subscribers make each raise of UpdateProgressNotification cost two
                // calls.
                updateProgressHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Unsubscribing an unknown handler does nothing rather than throwing.
                updateProgressHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_UpdateProgressNotification(object sender, UpdateProgressNotificationEventArgs e)
        {
            UpdateProgressNotificationHandler handler = this.updateProgressHandler;
            if (handler != null)
            {
                // The exception from a failing handler skips the remaining handlers and returns to
                // the raiser.
                handler(sender, e);
            }
        }

        public event ViewPointChangedNotificationHandler ViewPointChangedNotification
        {
            // Subscription changes to ViewPointChangedNotification are serialized with every other
            // event's accessors.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The combined delegate replaces the field, so earlier copies held by running
                // raises are unaffected.
                viewPointChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // If the field holds A, B, A, one removal of A leaves A, B.
                viewPointChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ViewPointChangedNotification(object sender, ViewPointChangedNotificationEventArgs e)
        {
            ViewPointChangedNotificationHandler handler = this.viewPointChangedHandler;
            if (handler != null)
            {
                // Handlers run one after another on the raiser's thread, in the order they were
                // added.
                handler(sender, e);
            }
        }

        public event VisibilityOptionsChangedNotificationHandler VisibilityOptionsChangedNotification
        {
            // Nested subscription from the same thread does not deadlock, because the monitor is
            // reentrant.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Adding the same handler twice doubles its calls per raise.
                visibilityOptionsChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // The last occurrence is removed first, so the earlier one stays.
                visibilityOptionsChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_VisibilityOptionsChangedNotification(object sender, VisibilityOptionsChangedNotificationEventArgs e)
        {
            VisibilityOptionsChangedNotificationHandler handler = this.visibilityOptionsChangedHandler;
            if (handler != null)
            {
                // No handler is called when the field is null at the moment of the read.
                handler(sender, e);
            }
        }

        /// <summary>
        /// The backing field is zoomViewAboutPointHandler. It must match the field read in
        /// raise_ZoomViewAboutPointNotification.
        /// </summary>
        public event ZoomViewAboutPointNotificationHandler ZoomViewAboutPointNotification
        {
            // The monitor taken here is the instance, shared by all accessors in the class.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: subscribing A and B gives A, B, so A handles each zoom before B.
                zoomViewAboutPointHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing the last remaining handler sets zoomViewAboutPointHandler to null.
                zoomViewAboutPointHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ZoomViewAboutPointNotification(object sender, ZoomViewAboutPointNotificationEventArgs e)
        {
            // The snapshot of zoomViewAboutPointHandler protects the null check against a concurrent removal of the
            // last handler.
            ZoomViewAboutPointNotificationHandler handler = this.zoomViewAboutPointHandler;
            if (handler != null)
            {
                // Exceptions from handlers are not caught and reach the raiser.
                handler(sender, e);
            }
        }

        /// <summary>
        /// The backing field is zoomViewTo100Handler.
        /// </summary>
        public event ZoomViewTo100NotificationHandler ZoomViewTo100Notification
        {
            // This add is serialized with all other accessors of this instance.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Handlers added here are called in the order they were added.
                zoomViewTo100Handler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // A handler not in the list is ignored.
                zoomViewTo100Handler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ZoomViewTo100Notification(object sender, ZoomViewTo100NotificationEventArgs e)
        {
            // A single read of zoomViewTo100Handler serves both the null check and the call.
            ZoomViewTo100NotificationHandler handler = this.zoomViewTo100Handler;
            if (handler != null)
            {
                // Handlers run synchronously before this method returns.
                handler(sender, e);
            }
        }

        public event ZoomViewToFitNotificationHandler ZoomViewToFitNotification
        {
            // The lock is held only for the field update.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Subscribing the same handler twice makes it run twice per raise.
                zoomViewToFitHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // One removal takes out one entry, the last matching one.
                zoomViewToFitHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ZoomViewToFitNotification(object sender, ZoomViewToFitNotificationEventArgs e)
        {
            ZoomViewToFitNotificationHandler handler = this.zoomViewToFitHandler;
            if (handler != null)
            {
                // A throwing handler stops the handlers that follow it in the list.
                handler(sender, e);
            }
        }

        /// <summary>
        /// The backing field is zoomViewToRectHandler.
        /// </summary>
        public event ZoomViewToRectNotificationHandler ZoomViewToRectNotification
        {
            // Like the other accessors, this waits for any thread holding the instance monitor.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: after adding A and B, a raise calls A, then B.
                zoomViewToRectHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing from a null field leaves it null.
                zoomViewToRectHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ZoomViewToRectNotification(object sender, ZoomViewToRectNotificationEventArgs e)
        {
            // The snapshot of zoomViewToRectHandler follows the same rules as the other raise methods.
            ZoomViewToRectNotificationHandler handler = this.zoomViewToRectHandler;
            if (handler != null)
            {
                // Handlers receive sender and e exactly as passed in.
                handler(sender, e);
            }
        }

        /// <summary>
        /// The backing field is fieldChangedHandler. A field change and a change to the set of available fields
        /// arrive on different events.
        /// </summary>
        public event FieldChangedNotificationHandler FieldChangedNotification
        {
            // Locking on the instance orders this add against the accessors of
            // AvailableFieldsChangedNotification as well.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // A handler subscribed here is not added to AvailableFieldsChangedNotification.
                fieldChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removal only affects fieldChangedHandler, never the list of
                // AvailableFieldsChangedNotification.
                fieldChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_FieldChangedNotification(object sender, FieldChangedNotificationEventArgs e)
        {
            // The snapshot of fieldChangedHandler means a handler removed during the raise can still be called
            // once.
            FieldChangedNotificationHandler handler = this.fieldChangedHandler;
            if (handler != null)
            {
                // The handlers run in subscription order, and an exception from one skips the
                // rest.
                handler(sender, e);
            }
        }

        /// <summary>
        /// The backing field is availableFieldsChangedHandler. It is separate from fieldChangedHandler, so FieldChangedNotification
        /// listeners are not called here.
        /// </summary>
        public event AvailableFieldsChangedNotificationHandler AvailableFieldsChangedNotification
        {
            // This add shares the instance monitor with the FieldChangedNotification accessors.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: subscribing A here and B to FieldChangedNotification means this raise
                // calls only A.
                availableFieldsChangedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing a handler here leaves any subscription of the same handler to
                // FieldChangedNotification in place.
                availableFieldsChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_AvailableFieldsChangedNotification(object sender, AvailableFieldsChangedNotificationEventArgs e)
        {
            // With no subscribers on availableFieldsChangedHandler, the raise does nothing.
            AvailableFieldsChangedNotificationHandler handler = this.availableFieldsChangedHandler;
            if (handler != null)
            {
                // Handlers run synchronously on the raiser's thread and in subscription order.
                handler(sender, e);
            }
        }

        public event DocumentSectionAddedNotificationHandler DocumentSectionAddedNotification
        {
            // This add follows the same instance-monitor locking as every other accessor in the
            // class.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Example: subscribing A twice stores A, A in documentSectionAddedHandler.
                documentSectionAddedHandler += value;
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // From A, A, one removal leaves A; a second removal sets the field to null.
                documentSectionAddedHandler -= value;
                GC.KeepAlive(this);
            }
        }
    }
}
