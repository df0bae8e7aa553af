/*
 * Base for ZeroMQ client sockets. It watches one socket's events through a ZMonitor and turns
 * Connected and Disconnected events into ConnectionStateChanged notifications, while every other
 * event is only logged. A subclass first attaches libzmq monitoring to its socket on monitorURL,
 * then calls StartMonitor, which wires the handlers and starts the monitor. Handlers run on the
 * monitor's own thread, the one Dispose waits for with Join, so ConnectionStateChanged subscribers
 * are called off the caller's thread. Dispose stops only the monitor, not the monitored socket.
 */
using log4net;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using ZeroMQ;
using ZeroMQ.Monitoring;

namespace com.dalbevan.galretra.api.Socket
{
    public class AlrarixSocket
    {
        protected ZContext context;

        protected ZMonitor monitor;

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        /// <summary>
        /// Static and bumped with Interlocked, so every instance in the process gets a distinct
        /// suffix, even two built within the same tenth of a millisecond.
        /// </summary>
        private static int monitorCount;

        /// <summary>
        /// Each instance appends a clock suffix and a process-wide counter so two monitors in one
        /// context do not share an inproc endpoint.
        /// </summary>
        protected string monitorURL = "inproc://monitor_";

        public AlrarixSocket(ZContext context)
        {
            this.context = context;
            this.monitorURL += DateTime.Now.ToString("HH_mm_ss_ffff") + "_" + Interlocked.Increment(ref monitorCount);
        }

        /// <summary>
        /// The monitored socket must already publish its events on monitorURL, or this listener has
        /// nothing to connect to; RequestClientSocket.Initialize does that just before calling
        /// here.
        /// </summary>
        protected void StartMonitor()
        {
            this.monitor = ZMonitor.Create(this.context, this.monitorURL);

            this.monitor.AcceptFailed += this.Monitor_AcceptFailed;
            this.monitor.Accepted += this.Monitor_Accepted;

            this.monitor.BindFailed += this.Monitor_BindFailed;

            this.monitor.CloseFailed += this.Monitor_CloseFailed;
            this.monitor.Closed += this.Monitor_Closed;

            this.monitor.ConnectDelayed += this.Monitor_ConnectDelayed;
            this.monitor.ConnectRetried += this.Monitor_ConnectRetried;
            this.monitor.Connected += this.Monitor_Connected;

            this.monitor.Disconnected += this.Monitor_Disconnected;

            this.monitor.Listening += this.Monitor_Listening;

            this.monitor.Stopped += this.Monitor_Stopped;

            // Events begin flowing only after Start, so handlers are attached first and none of
            // the early events are missed.
            this.monitor.Start();
        }

        /// <summary>
        /// Close asks the monitor to stop and Join waits for its thread. Clearing the field makes a
        /// second call do nothing. RequestClientSocket hides this method with new and calls it
        /// last.
        /// </summary>
        public void Dispose()
        {
            if(this.monitor != null)
            {
                this.monitor?.Close();
                this.monitor?.Join();

                this.monitor = null;
            }

        }

        private void Monitor_Stopped(object sender, ZMonitorEventArgs e)
        {
            Logger.Info("Stopped["+e.Event.Address+"].");
        }

        private void Monitor_Listening(object sender, ZMonitorFileDescriptorEventArgs e)
        {
            Logger.Info("Listening["+e.Event.Address+"].");
        }

        private void Monitor_Disconnected(object sender, ZMonitorFileDescriptorEventArgs e)
        {
            // The old state is always reported as Connected, whatever was raised before, so
            // subscribers should rely on NewState.
            this.ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(ConnectionState.Connected, ConnectionState.Disconnected));
            Logger.Info("Disconnected["+e.Event.Address+"].");
        }

        private void Monitor_Connected(object sender, ZMonitorFileDescriptorEventArgs e)
        {
            // The null third argument uses the three-parameter constructor overload;
            // RequestClientSocket reads only NewState.
            this.ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(ConnectionState.Disconnected, ConnectionState.Connected, null));
            Logger.Info("Connected["+e.Event.Address+"].");
        }

        private void Monitor_ConnectRetried(object sender, ZMonitorIntervalEventArgs e)
        {
            Logger.Info("ConnectRetried["+e.Event.Address+"].");
        }

        private void Monitor_ConnectDelayed(object sender, ZMonitorEventArgs e)
        {
            Logger.Info("ConnectDelayed["+e.Event.Address+"].");
        }

        private void Monitor_Closed(object sender, ZMonitorFileDescriptorEventArgs e)
        {
            Logger.Info("Closed["+e.Event.Address+"].");
        }

        private void Monitor_CloseFailed(object sender, ZMonitorEventArgs e)
        {
            Logger.Info("CloseFailed["+e.Event.Address+"].");
        }

        private void Monitor_BindFailed(object sender, ZMonitorEventArgs e)
        {
            Logger.Info("BindFailed["+e.Event.Address+"].");
        }

        private void Monitor_Accepted(object sender, ZMonitorFileDescriptorEventArgs e)
        {
            Logger.Info("Accepted["+e.Event.Address+"].");
        }

        private void Monitor_AcceptFailed(object sender, ZMonitorEventArgs e)
        {
            Logger.Info("AcceptFailed["+e.Event.Address+"].");
        }

        private static readonly ILog Logger = LogManager.GetLogger("AlrarixSocket");
    }
}
