using System;

namespace Velmelia.Affinity
{
    public static class EventHandlerExtensions
    {
        /// <summary>
        /// Raises the event with the given sender and arguments; an event that no one handles
        /// (a null handler) does nothing.
        /// </summary>
        public static void RaiseEvent<T>(this EventHandler<T> handler, object sender, T args)
        {
            handler?.Invoke(sender, args);
        }
    }
}
