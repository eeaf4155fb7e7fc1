/*
 * Declares broadcasting typed event arguments under a string name, with subscribers given as the
 * EventListener delegate nested in the Communication class.
 */
namespace Communication.Interface {

    #region

    using System;

    using Communication.Implementation;

    #endregion

    public interface ICommunication {

        void BroadcastEvent<T>(string eventName, T args) where T : EventArgs;

        void SubscribeToEvent<T>(string eventName, Communication.EventListener<T> listenerDelegate) where T : EventArgs;

        void UnSubscribeFromEvent<T>(string eventName, Communication.EventListener<T> listenerDelegate) where T : EventArgs;
    }
}
