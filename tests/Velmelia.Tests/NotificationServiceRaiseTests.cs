using System;
using System.Reflection;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class NotificationServiceRaiseTests
    {
        /// <summary>
        /// The engine tells the program of a change through the raise entry point of its event:
        /// every event of the notification service has one, and it reaches the subscribers with
        /// the sender and the data it was given.
        /// </summary>
        [Fact]
        public void EveryNotificationReachesItsSubscribersThroughItsRaiseEntryPoint()
        {
            NotificationService service = new NotificationService();
            foreach (EventInfo notification in typeof(INotificationService).GetEvents())
            {
                MethodInfo raise = typeof(NotificationService).GetMethod("Raise_" + notification.Name);
                Assert.True(raise != null, notification.Name + " has no raise entry point");

                Type argsType = raise.GetParameters()[1].ParameterType;
                object args = argsType == typeof(EventArgs) ? EventArgs.Empty : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(argsType);
                object heardSender = null, heardArgs = null;
                Action<object, object> hear = (sender, e) => { heardSender = sender; heardArgs = e; };
                Delegate handler = Delegate.CreateDelegate(notification.EventHandlerType, hear.Target, hear.Method);
                notification.AddEventHandler(service, handler);

                raise.Invoke(service, new[] { this, args });

                Assert.Same(this, heardSender);
                Assert.Same(args, heardArgs);
            }
        }
    }
}
