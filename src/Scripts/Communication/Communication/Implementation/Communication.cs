/*
 * Routes named events to listeners, storing one multicast delegate per name.
 */
namespace Communication.Implementation {

    #region

    using System;
    using System.Collections.Generic;

    using global::Communication.Interface;

    #endregion

    public class Communication : ICommunication {

        private readonly Dictionary<string, Delegate> listeners = new();

        public delegate void EventListener<T>(T args) where T : EventArgs;

        public void BroadcastEvent<T>(string eventName, T args) where T : EventArgs {
            // An unknown name does nothing. Otherwise every listener runs in subscription order,
            // and DynamicInvoke throws if args do not fit the stored delegate.
            this.listeners.GetValueOrDefault(eventName)?.DynamicInvoke(args);
        }

        public void SubscribeToEvent<T>(string eventName, EventListener<T> listenerDelegate) where T : EventArgs {
            // Combining onto no listener gives the new listener itself. Listeners of a different T
            // under one name make Combine throw.
            this.listeners[eventName] = Delegate.Combine(this.listeners.GetValueOrDefault(eventName), listenerDelegate);
        }

        public void UnSubscribeFromEvent<T>(string eventName, EventListener<T> listenerDelegate) where T : EventArgs {
            this.listeners[eventName] = Delegate.Remove(this.listeners.GetValueOrDefault(eventName), listenerDelegate);
        }
    }
}
