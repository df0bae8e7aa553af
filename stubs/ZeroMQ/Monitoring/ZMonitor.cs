// Stands in for ZeroMQ.Monitoring.ZMonitor of clrzmq4: reads a monitored socket's events from
// the endpoint given to ZMonitors.Monitor (a NetMQMonitor on a PAIR socket) and raises them on
// its own thread.
using System;
using NetMQ;
using NetMQ.Monitoring;
using NetMQ.Sockets;

namespace ZeroMQ.Monitoring
{
    public class ZMonitor
    {
        private readonly NetMQMonitor monitor;
        private readonly NetMQPoller poller = new NetMQPoller();

        public event EventHandler<ZMonitorEventArgs> AcceptFailed;
        public event EventHandler<ZMonitorFileDescriptorEventArgs> Accepted;
        public event EventHandler<ZMonitorEventArgs> BindFailed;
        public event EventHandler<ZMonitorEventArgs> CloseFailed;
        public event EventHandler<ZMonitorFileDescriptorEventArgs> Closed;
        public event EventHandler<ZMonitorEventArgs> ConnectDelayed;
        public event EventHandler<ZMonitorIntervalEventArgs> ConnectRetried;
        public event EventHandler<ZMonitorFileDescriptorEventArgs> Connected;
        public event EventHandler<ZMonitorFileDescriptorEventArgs> Disconnected;
        public event EventHandler<ZMonitorFileDescriptorEventArgs> Listening;
        public event EventHandler<ZMonitorEventArgs> Stopped;

        private ZMonitor(string endpoint)
        {
            monitor = new NetMQMonitor(new PairSocket(), endpoint, true);
            monitor.AcceptFailed += (s, e) => AcceptFailed?.Invoke(this, new ZMonitorEventArgs(e.Address));
            monitor.Accepted += (s, e) => Accepted?.Invoke(this, new ZMonitorFileDescriptorEventArgs(e.Address));
            monitor.BindFailed += (s, e) => BindFailed?.Invoke(this, new ZMonitorEventArgs(e.Address));
            monitor.CloseFailed += (s, e) => CloseFailed?.Invoke(this, new ZMonitorEventArgs(e.Address));
            monitor.Closed += (s, e) => Closed?.Invoke(this, new ZMonitorFileDescriptorEventArgs(e.Address));
            monitor.ConnectDelayed += (s, e) => ConnectDelayed?.Invoke(this, new ZMonitorEventArgs(e.Address));
            monitor.ConnectRetried += (s, e) => ConnectRetried?.Invoke(this, new ZMonitorIntervalEventArgs(e.Address));
            monitor.Connected += (s, e) => Connected?.Invoke(this, new ZMonitorFileDescriptorEventArgs(e.Address));
            monitor.Disconnected += (s, e) => Disconnected?.Invoke(this, new ZMonitorFileDescriptorEventArgs(e.Address));
            monitor.Listening += (s, e) => Listening?.Invoke(this, new ZMonitorFileDescriptorEventArgs(e.Address));
        }

        /// <summary>
        /// The context is ignored in this stub, unlike clrzmq4, which makes the monitor's PAIR
        /// socket in the given context.
        /// </summary>
        public static ZMonitor Create(ZContext context, string endpoint)
        {
            return new ZMonitor(endpoint);
        }

        /// <summary>
        /// The PAIR socket connects before Start returns, so no event of a later connect is lost.
        /// </summary>
        public void Start()
        {
            monitor.AttachToPoller(poller);
            poller.RunAsync();
        }

        /// <summary>
        /// Stops the monitor's thread; it has ended when Close returns.
        /// </summary>
        public void Close()
        {
            if (poller.IsRunning)
            {
                poller.Stop();
            }
            Stopped?.Invoke(this, new ZMonitorEventArgs(monitor.Endpoint));
        }

        /// <summary>
        /// Join here detaches and disposes the monitor and its poller, while clrzmq4's Join only
        /// waits for the monitor's thread to end.
        /// </summary>
        public void Join()
        {
            monitor.DetachFromPoller();
            monitor.Dispose();
            poller.Dispose();
        }
    }
}
