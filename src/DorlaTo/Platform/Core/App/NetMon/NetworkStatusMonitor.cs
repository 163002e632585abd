/*
 * Watches the machine's network adapters by polling. StartMonitoring takes a snapshot of every
 * adapter and its operational status, then starts a timer that calls Poll every interval
 * milliseconds. Poll compares a fresh read with the snapshot under _locker, collects the event to
 * raise for each change, replaces the snapshot, and raises the events only after the lock is
 * released. The three Monitor flags choose which kinds of change are reported, and all are false
 * until set. StopMonitoring disposes the timer but keeps the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;

namespace DorlaTo.Platform.Core.App.NetMon
{
    /// <summary>
    /// Polls the network adapters every interval milliseconds and reports adapters that came up,
    /// went down or changed.
    /// </summary>
    public class NetworkStatusMonitor
    {
        public class StatusMonitorEventArgs : EventArgs
        {
            public StatusMonitorEventArgs(NetworkInterface networkInterface)
            {
                Interface = networkInterface;
            }

            public NetworkInterface Interface { get; private set; }
        }

        private readonly int _interval;
        private Timer _timer;
        /// <summary>
        /// Status by adapter Id from the last read. It is null until StartMonitoring runs, and Poll
        /// does nothing while it is null.
        /// </summary>
        private Dictionary<string, OperationalStatus> _states;
        /// <summary>
        /// Adapter objects from the last read, kept so that an adapter that has vanished can still
        /// be reported with the object it had. It starts empty.
        /// </summary>
        private IList<NetworkInterface> _lastSeen = new NetworkInterface[0];
        private readonly object _locker = new object();

        public NetworkStatusMonitor(int interval)
        {
            _interval = interval;
        }

        public bool MonitorAnyChanges { get; set; }

        public bool MonitorDisconnections { get; set; }

        public bool MonitorNewConnections { get; set; }

        public event EventHandler<StatusMonitorEventArgs> NetworkInterfaceConnected;

        public event EventHandler<StatusMonitorEventArgs> NetworkInterfaceDisconnected;

        public event EventHandler<StatusMonitorEventArgs> NetworkInterfaceChanged;

        public void StartMonitoring()
        {
            lock (_locker)
            {
                _lastSeen = ReadAdapters();
                _states = _lastSeen.ToDictionary(a => a.Id, a => a.OperationalStatus);
                // Calling StartMonitoring again refreshes the snapshot but keeps the running
                // timer. The first tick comes after _interval ms, then one comes every _interval
                // ms.
                if (_timer == null)
                    _timer = new Timer(s => Poll(), null, _interval, _interval);
            }
        }

        public void StopMonitoring()
        {
            lock (_locker)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        private static IList<NetworkInterface> ReadAdapters()
        {
            // A failed read gives an empty list, so the next Poll sees every known adapter as gone
            // and, with MonitorDisconnections set, reports those that were up as disconnected.
            try
            {
                return NetworkInterface.GetAllNetworkInterfaces();
            }
            catch (NetworkInformationException)
            {
                return new NetworkInterface[0];
            }
        }

        /// <summary>
        /// Compares the adapters with the last poll; an adapter that appears up counts as connected,
        /// one that disappears or goes down as disconnected.
        /// </summary>
        internal void Poll()
        {
            // Events are gathered here and raised after the lock is released, so handlers run
            // outside _locker.
            var changes = new List<Tuple<EventHandler<StatusMonitorEventArgs>, NetworkInterface>>();
            lock (_locker)
            {
                if (_states == null) return;
                var adapters = ReadAdapters();
                foreach (var adapter in adapters)
                {
                    OperationalStatus old;
                    bool known = _states.TryGetValue(adapter.Id, out old);
                    bool up = adapter.OperationalStatus == OperationalStatus.Up;
                    bool wasUp = known && old == OperationalStatus.Up;
                    // At most one event is raised per adapter per poll, and the first matching
                    // branch wins. Example: an adapter going from Down to Up is reported only as
                    // connected when MonitorNewConnections is set, and as changed when only
                    // MonitorAnyChanges is set. A new adapter that is not up raises nothing,
                    // because the changed branch needs a known Id.
                    if (up && !wasUp && MonitorNewConnections)
                        changes.Add(Tuple.Create(NetworkInterfaceConnected, adapter));
                    else if (!up && wasUp && MonitorDisconnections)
                        changes.Add(Tuple.Create(NetworkInterfaceDisconnected, adapter));
                    else if (known && old != adapter.OperationalStatus && MonitorAnyChanges)
                        changes.Add(Tuple.Create(NetworkInterfaceChanged, adapter));
                }
                if (MonitorDisconnections)
                {
                    // These are the Ids in the old snapshot that are missing from this read. Only
                    // those that were Up are reported, each with the adapter object seen in the
                    // last read.
                    foreach (var gone in _states.Keys.Except(adapters.Select(a => a.Id)).ToList())
                    {
                        if (_states[gone] == OperationalStatus.Up)
                        {
                            var last = _lastSeen.FirstOrDefault(a => a.Id == gone);
                            if (last != null) changes.Add(Tuple.Create(NetworkInterfaceDisconnected, last));
                        }
                    }
                }
                // The snapshot is replaced whatever the flags are, so a change made while its flag
                // is off is not reported later.
                _states = adapters.ToDictionary(a => a.Id, a => a.OperationalStatus);
                _lastSeen = adapters;
            }
            foreach (var change in changes)
            {
                // The handler was captured when the change was recorded, and it is null if nobody
                // was subscribed then, so a handler that subscribes after the capture misses this
                // poll.
                if (change.Item1 != null) change.Item1(this, new StatusMonitorEventArgs(change.Item2));
            }
        }

    }
}
