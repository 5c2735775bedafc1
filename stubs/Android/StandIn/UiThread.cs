// Stand-in for the Android main (UI) thread and its Looper: one queue run by the host, with a SynchronizationContext.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.StandIn
{
    /// <summary>The one UI thread: a queue of work the host pumps until idle.</summary>
    public sealed class UiThread : SynchronizationContext
    {
        public static UiThread Current { get; private set; }

        readonly object _lock = new object();
        readonly Queue<Action> _queue = new Queue<Action>();
        readonly AutoResetEvent _signal = new AutoResetEvent(false);
        int _operations;
        int _threadId;

        /// <summary>Exceptions thrown by queued work; the host reports them.</summary>
        public List<Exception> Errors { get; } = new List<Exception>();

        public static UiThread Install()
        {
            Current = new UiThread { _threadId = Environment.CurrentManagedThreadId };
            SetSynchronizationContext(Current);
            return Current;
        }

        public bool IsUiThread => Environment.CurrentManagedThreadId == _threadId;

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsUiThread) { d(state); return; }
            using var done = new ManualResetEventSlim();
            Exception error = null;
            Enqueue(() => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } });
            done.Wait();
            if (error != null) throw error;
        }

        public override SynchronizationContext CreateCopy() => this;
        public override void OperationStarted() => Interlocked.Increment(ref _operations);
        public override void OperationCompleted() { Interlocked.Decrement(ref _operations); _signal.Set(); }

        public void Enqueue(Action action)
        {
            lock (_lock) _queue.Enqueue(action);
            _signal.Set();
        }

        /// <summary>Runs the action now when on the UI thread, otherwise queues it (Activity.RunOnUiThread).</summary>
        public void Run(Action action)
        {
            if (IsUiThread) action(); else Enqueue(action);
        }

        /// <summary>Runs queued work until the queue is empty and no async operation is outstanding; false on time-out.</summary>
        public bool RunUntilIdle(TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            SetSynchronizationContext(this);
            while (true)
            {
                Action next = null;
                lock (_lock)
                {
                    if (_queue.Count > 0) next = _queue.Dequeue();
                }
                if (next != null)
                {
                    try { next(); }
                    catch (Exception e) { Errors.Add(e); }
                    continue;
                }
                if (Volatile.Read(ref _operations) <= 0) return true;
                var left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero) return false;
                _signal.WaitOne(left < TimeSpan.FromMilliseconds(50) ? left : TimeSpan.FromMilliseconds(50));
            }
        }
    }
}
