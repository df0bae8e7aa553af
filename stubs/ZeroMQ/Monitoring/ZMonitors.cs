// Stands in for ZeroMQ.Monitoring.ZMonitors of clrzmq4: makes a socket publish its events on an
// inproc endpoint, where a ZMonitor reads them.
using NetMQ;

namespace ZeroMQ.Monitoring
{
    public static class ZMonitors
    {
        public static bool Monitor(this ZSocket socket, string endpoint)
        {
            socket.Socket.Monitor(endpoint, SocketEvents.All);
            return true;
        }
    }
}
