/*
 * Disconnected is zero, so a default ConnectionState reads Disconnected.
 */
using System.Collections.Concurrent;

namespace com.dalbevan.galretra.api
{
    public enum ConnectionState
    {
        Disconnected, Connected
    }
}
