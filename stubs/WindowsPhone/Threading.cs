// Stand-in for the phone's dispatcher (System.Windows.Threading): one dispatcher on virtual phone time.
using System;
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Threading
{
    /// <summary>
    /// Dispatcher.CheckAccess always returns true here, whatever the calling thread. Silverlight's
    /// Dispatcher returns false off the UI thread.
    /// </summary>
    public class Dispatcher
    {
        internal static readonly Dispatcher Current = new Dispatcher();

        public bool CheckAccess() { return true; }

        /// <summary>
        /// Queues the call on PhoneClock at the current virtual time and returns its queue item.
        /// Silverlight returns a DispatcherOperation and runs the call on the UI thread.
        /// </summary>
        public PhoneStandIn.PhoneClock.Item BeginInvoke(Action a) { return PhoneStandIn.PhoneClock.Schedule(TimeSpan.Zero, a); }

        public PhoneStandIn.PhoneClock.Item BeginInvoke(Delegate d, params object[] args)
        {
            return PhoneStandIn.PhoneClock.Schedule(TimeSpan.Zero, () => d.DynamicInvoke(args));
        }
    }

    /// <summary>
    /// Ticks come only when PhoneClock.Advance reaches their due time, not on wall-clock time as in
    /// Silverlight.
    /// </summary>
    public class DispatcherTimer
    {
        private PhoneStandIn.PhoneClock.Item next;
        public TimeSpan Interval { get; set; }
        public bool IsEnabled { get { return next != null; } set { if (value) Start(); else Stop(); } }
        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            Plan();
        }

        public void Stop()
        {
            if (next != null) next.Cancelled = true;
            next = null;
        }

        private void Plan()
        {
            TimeSpan step = Interval < TimeSpan.FromMilliseconds(1) ? TimeSpan.FromMilliseconds(1) : Interval;
            next = PhoneStandIn.PhoneClock.Schedule(step, Fire);
        }

        private void Fire()
        {
            Plan();
            EventHandler h = Tick;
            if (h != null) h(this, EventArgs.Empty);
        }
    }
}

namespace PhoneStandIn
{
    /// <summary>Virtual phone time: every timer, storyboard and posted call runs here, in time order.</summary>
    public static class PhoneClock
    {
        public class Item
        {
            internal TimeSpan Due;
            internal long Order;
            internal Action Action;
            public bool Cancelled;
        }

        private static readonly List<Item> items = new List<Item>();
        private static long order;
        private static Context context = new Context();

        public static TimeSpan Now { get; private set; }

        internal static Item Schedule(TimeSpan after, Action action)
        {
            Item it = new Item { Due = Now + after, Order = order++, Action = action };
            lock (items) items.Add(it);
            return it;
        }

        /// <summary>Empties the queue and installs the phone's synchronization context on this thread.</summary>
        public static void Reset()
        {
            lock (items) items.Clear();
            Now = TimeSpan.Zero;
            context.Retired = true;
            context = new Context();
            SynchronizationContext.SetSynchronizationContext(context);
        }

        private static Item NextDue(TimeSpan until)
        {
            lock (items)
            {
                Item best = null;
                items.RemoveAll(i => i.Cancelled);
                foreach (Item i in items)
                    if (i.Due <= until && (best == null || i.Due < best.Due || (i.Due == best.Due && i.Order < best.Order))) best = i;
                if (best != null) items.Remove(best);
                return best;
            }
        }

        /// <summary>Runs everything due up to now + ms, in time order; web replies started meanwhile are awaited.</summary>
        public static void Advance(int ms)
        {
            TimeSpan until = Now + TimeSpan.FromMilliseconds(ms);
            while (true)
            {
                context.AwaitOutstanding();
                Item it = NextDue(until);
                if (it == null) break;
                if (it.Due > Now) Now = it.Due;
                Run(it.Action);
            }
            Now = until;
        }

        internal static void Run(Action a)
        {
            try { a(); }
            catch (Exception ex) { System.Windows.Application.RaiseUnhandled(ex); }
        }

        /// <summary>Posts land in the clock's queue at the current phone time; outstanding operations (WebClient) are counted.
        /// A context of an earlier start is retired: replies to its requests are dropped with the game that made them.</summary>
        private class Context : SynchronizationContext
        {
            private int outstanding;
            private readonly object gate = new object();
            internal volatile bool Retired;

            public override void Post(SendOrPostCallback d, object state)
            {
                if (Retired) return;
                lock (gate)
                {
                    Schedule(TimeSpan.Zero, () => d(state));
                    Monitor.PulseAll(gate);
                }
            }

            public override void Send(SendOrPostCallback d, object state) { d(state); }
            public override void OperationStarted() { Interlocked.Increment(ref outstanding); }

            public override void OperationCompleted()
            {
                lock (gate) { outstanding--; Monitor.PulseAll(gate); }
            }

            public override SynchronizationContext CreateCopy() { return this; }

            internal void AwaitOutstanding()
            {
                DateTime limit = DateTime.UtcNow.AddSeconds(20);
                lock (gate)
                    while (Volatile.Read(ref outstanding) > 0 && DateTime.UtcNow < limit)
                        Monitor.Wait(gate, 50);
            }
        }
    }
}
