/*
 * A process-wide table that maps an event name to one combined delegate. Handlers added under a
 * name pile up, and raising that name calls them all on the raiser's thread.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.Infrastructure
{
    /// <summary>
    /// Named events that any part of the installer can raise.
    /// </summary>
    public class EventManager
    {
        private static readonly EventManager manager = new EventManager();
        private readonly Dictionary<string, EventHandler> events = new Dictionary<string, EventHandler>();

        public static EventManager GetManager()
        {
            return manager;
        }

        public void AddEvent(string name, EventHandler handler)
        {
            lock (events)
            {
                events.TryGetValue(name, out EventHandler handlers);
                // When the name is new, handlers is null, and null + handler gives just handler.
                events[name] = handlers + handler;
            }
        }

        public void RaiseEvent(string name, object sender, EventArgs e)
        {
            EventHandler handlers;
            lock (events)
            {
                events.TryGetValue(name, out handlers);
            }
            // The handlers are invoked outside the lock. Delegates are immutable, so an AddEvent
            // made during the call does not change this snapshot, and a handler that adds events
            // cannot deadlock.
            handlers?.Invoke(sender, e);
        }
    }
}
