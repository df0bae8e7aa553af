/*
 * Event arguments for a connection state change: they carry the state before and after the change
 * plus an optional payload, and in debug builds the constructors assert that the two states
 * differ.
 */
using System;
using System.Diagnostics;

// ReSharper disable once CheckNamespace
namespace com.dalbevan.galretra.api
{
    /// <summary>
    /// Event when the connection state is changed.
    /// </summary>
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs(ConnectionState oldState, ConnectionState newState)
        {
            Debug.Assert(oldState != newState);
            OldState = oldState;
            NewState = newState;
        }

        public ConnectionStateChangedEventArgs(ConnectionState oldState, ConnectionState newState, object args)
        {
            Debug.Assert(oldState != newState);
            OldState = oldState;
            NewState = newState;
            Args = args;
        }

        public ConnectionState OldState { get; }
        public ConnectionState NewState { get; }
        /// <summary>
        /// Args stays null when the two-argument constructor is used.
        /// </summary>
        public object Args { get; }
    }
}
