/*
 * Declares five event-argument classes and matching delegates for account notifications of the web
 * services, then adds five events to InteropService. Each event's accessors add and remove
 * handlers on a private delegate field while holding the instance lock. The argument classes add
 * no members of their own. They derive from HandledEventArgs, so a handler can set Handled to
 * true, which the code that raised the event can read once the handlers have returned. The
 * accessors use += and -=, which compile to Delegate.Combine and Delegate.Remove, the same
 * operations the hub's other events call explicitly.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The web services' notifications about the account: its sign-in state changed, and a
    /// registration was begun or completed, or failed to be. What each one answers (the address,
    /// token, tag and error of the request) is read through WebServicesInterface.
    /// </summary>
    public class WebSvcsAuthStatusChangedEventArgs : HandledEventArgs { }
    public class WebSvcsBeginRegistrationSucceededEventArgs : HandledEventArgs { }
    public class WebSvcsBeginRegistrationFailedEventArgs : HandledEventArgs { }
    public class WebSvcsCompleteRegistrationSucceededEventArgs : HandledEventArgs { }
    public class WebSvcsCompleteRegistrationFailedEventArgs : HandledEventArgs { }

    /// <summary>
    /// Each delegate takes a sender and its argument object, so any method of the form (object, T)
    /// with the matching argument type fits it as a method group.
    /// </summary>
    public delegate void WebSvcsAuthStatusChangedHandler(object sender, WebSvcsAuthStatusChangedEventArgs e);
    public delegate void WebSvcsBeginRegistrationSucceededHandler(object sender, WebSvcsBeginRegistrationSucceededEventArgs e);
    public delegate void WebSvcsBeginRegistrationFailedHandler(object sender, WebSvcsBeginRegistrationFailedEventArgs e);
    public delegate void WebSvcsCompleteRegistrationSucceededHandler(object sender, WebSvcsCompleteRegistrationSucceededEventArgs e);
    public delegate void WebSvcsCompleteRegistrationFailedHandler(object sender, WebSvcsCompleteRegistrationFailedEventArgs e);
}

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// The web services events of the hub, in the shape of its other events.
    /// </summary>
    public partial class InteropService
    {
        /// <summary>
        /// Each field stays null until its first subscriber arrives. += on null yields just that
        /// handler, and -= of the last handler returns the field to null.
        /// </summary>
        private WebSvcsAuthStatusChangedHandler webSvcsAuthStatusChangedSubscribers;
        private WebSvcsBeginRegistrationSucceededHandler webSvcsBeginRegistrationSucceededSubscribers;
        private WebSvcsBeginRegistrationFailedHandler webSvcsBeginRegistrationFailedSubscribers;
        private WebSvcsCompleteRegistrationSucceededHandler webSvcsCompleteRegistrationSucceededSubscribers;
        private WebSvcsCompleteRegistrationFailedHandler webSvcsCompleteRegistrationFailedSubscribers;

        public event WebSvcsAuthStatusChangedHandler WebSvcsAuthStatusChanged
        {
            // Synchronized locks this instance, the same lock the hub's event accessors take.
            // Every subscription change made through these accessors on one service is therefore
            // serialized, whichever event it targets.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { webSvcsAuthStatusChangedSubscribers += value; }
            // Removing a handler that was never added leaves the list unchanged, and no error is
            // raised.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { webSvcsAuthStatusChangedSubscribers -= value; }
        }

        public event WebSvcsBeginRegistrationSucceededHandler WebSvcsBeginRegistrationSucceeded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { webSvcsBeginRegistrationSucceededSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { webSvcsBeginRegistrationSucceededSubscribers -= value; }
        }

        public event WebSvcsBeginRegistrationFailedHandler WebSvcsBeginRegistrationFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { webSvcsBeginRegistrationFailedSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { webSvcsBeginRegistrationFailedSubscribers -= value; }
        }

        public event WebSvcsCompleteRegistrationSucceededHandler WebSvcsCompleteRegistrationSucceeded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { webSvcsCompleteRegistrationSucceededSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { webSvcsCompleteRegistrationSucceededSubscribers -= value; }
        }

        public event WebSvcsCompleteRegistrationFailedHandler WebSvcsCompleteRegistrationFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { webSvcsCompleteRegistrationFailedSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { webSvcsCompleteRegistrationFailedSubscribers -= value; }
        }
    }
}
