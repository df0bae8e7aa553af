// Stands in for the monitor event arguments of clrzmq4 (ZeroMQ.Monitoring): the event's data,
// of which the program reads the address.
using System;

namespace ZeroMQ.Monitoring
{
    public class ZMonitorEventData
    {
        public ZMonitorEventData(string address)
        {
            Address = address;
        }

        public string Address { get; }
    }

    public class ZMonitorEventArgs : EventArgs
    {
        public ZMonitorEventArgs(string address)
        {
            Event = new ZMonitorEventData(address);
        }

        public ZMonitorEventData Event { get; }
    }

    public class ZMonitorFileDescriptorEventArgs : ZMonitorEventArgs
    {
        public ZMonitorFileDescriptorEventArgs(string address) : base(address)
        {
        }
    }

    public class ZMonitorIntervalEventArgs : ZMonitorEventArgs
    {
        public ZMonitorIntervalEventArgs(string address) : base(address)
        {
        }
    }
}
