// Stands in for the Silverlight runtime's UI thread (System.Windows.Threading): one dispatcher queue that a test or host
// drains (Dispatcher.Main.DoEvents / RunUntil), and DispatcherTimers whose Tick fires from that loop when due.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace System.Windows.Threading
{
    public enum DispatcherOperationStatus { Pending = 0, Aborted = 1, Completed = 2, Executing = 3 }

    public sealed partial class DispatcherOperation
    {
        internal Delegate Method;
        internal object[] Args;
        public DispatcherOperationStatus Status { get; internal set; }
        public object Result { get; internal set; }
    }

    public sealed partial class Dispatcher
    {
        static readonly Dispatcher main = new Dispatcher();
        readonly Queue<DispatcherOperation> queue = new Queue<DispatcherOperation>();
        internal readonly List<DispatcherTimer> timers = new List<DispatcherTimer>();

        /// <summary>Stand-in: the one UI dispatcher (Deployment.Current.Dispatcher and every DependencyObject's).</summary>
        public static Dispatcher Main { get { return main; } }

        public DispatcherOperation BeginInvoke(Action a) { return Enqueue(a, null); }
        public DispatcherOperation BeginInvoke(Delegate d, params object[] args) { return Enqueue(d, args); }

        DispatcherOperation Enqueue(Delegate d, object[] args)
        {
            var op = new DispatcherOperation { Method = d, Args = args };
            lock (queue) { queue.Enqueue(op); Monitor.PulseAll(queue); }
            return op;
        }

        /// <summary>Stand-in: number of queued operations not yet run.</summary>
        public int PendingCount { get { lock (queue) return queue.Count; } }

        /// <summary>Stand-in: runs every queued operation (and those they queue) and every due timer; returns how many ran.</summary>
        public int DoEvents()
        {
            int n = 0;
            for (int guard = 0; guard < 100000; guard++)
            {
                DispatcherOperation op = null;
                lock (queue) if (queue.Count > 0) op = queue.Dequeue();
                if (op == null) { int t = RunDueTimers(); n += t; if (t == 0) break; continue; }
                op.Status = DispatcherOperationStatus.Executing;
                try { op.Result = op.Method is Action ? Invoke((Action)op.Method) : op.Method.DynamicInvoke(op.Args); }
                catch (System.Reflection.TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
                op.Status = DispatcherOperationStatus.Completed;
                n++;
            }
            return n;
        }

        static object Invoke(Action a) { a(); return null; }

        int RunDueTimers()
        {
            var now = Stopwatch.GetTimestamp();
            List<DispatcherTimer> due;
            lock (timers) due = timers.FindAll(t => t.IsEnabled && t.due <= now);
            foreach (var t in due) { t.due = now + t.IntervalTicks; t.RaiseTick(); }
            return due.Count;
        }

        /// <summary>Stand-in: fires every running timer once now, whatever its interval; returns how many fired.</summary>
        public int FireTimers()
        {
            List<DispatcherTimer> all;
            lock (timers) all = timers.FindAll(t => t.IsEnabled);
            foreach (var t in all) { t.due = Stopwatch.GetTimestamp() + t.IntervalTicks; t.RaiseTick(); }
            return all.Count;
        }

        /// <summary>Stand-in: the host's message loop. Drains the queue and due timers until the condition holds or the
        /// timeout passes; returns whether the condition held.</summary>
        public bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            var sw = Stopwatch.StartNew();
            while (true)
            {
                DoEvents();
                if (condition != null && condition()) return true;
                if (sw.Elapsed >= timeout) return condition == null;
                lock (queue) if (queue.Count == 0) Monitor.Wait(queue, 10);
            }
        }

        /// <summary>Stand-in: runs the loop for the given time.</summary>
        public void Run(TimeSpan duration) { RunUntil(null, duration); }
    }

    public partial class DispatcherTimer
    {
        internal long due;
        TimeSpan interval;
        public DispatcherTimer() { }
        public TimeSpan Interval
        {
            get { return interval; }
            set { if (value.TotalMilliseconds < 0 || value.TotalMilliseconds > int.MaxValue) throw new ArgumentOutOfRangeException("value"); interval = value; }
        }
        internal long IntervalTicks { get { return (long)(interval.TotalSeconds * Stopwatch.Frequency); } }
        public bool IsEnabled { get; private set; }
        public event EventHandler Tick;
        public void Start()
        {
            due = Stopwatch.GetTimestamp() + IntervalTicks;
            var list = Dispatcher.Main.timers;
            lock (list) if (!list.Contains(this)) list.Add(this);
            IsEnabled = true;
        }
        public void Stop()
        {
            IsEnabled = false;
            var list = Dispatcher.Main.timers;
            lock (list) list.Remove(this);
        }
        internal void RaiseTick() { var h = Tick; if (h != null) h(this, EventArgs.Empty); }
    }

    public sealed partial class DispatcherSynchronizationContext : SynchronizationContext
    {
        readonly Dispatcher dispatcher;
        public DispatcherSynchronizationContext() : this(Dispatcher.Main) { }
        public DispatcherSynchronizationContext(Dispatcher dispatcher) { this.dispatcher = dispatcher; }
        public override void Post(SendOrPostCallback d, object state) { dispatcher.BeginInvoke(() => d(state)); }
        public override void Send(SendOrPostCallback d, object state) { d(state); }
    }
}
