// Stand-in for the phone's main (UI) thread: one dedicated thread running queued work in order, with timers
// that queue their callback on it and a SynchronizationContext so that awaits in the app come back to it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Syvelia.Mobile.Host
{
    public sealed class MainThreadLoop : IDisposable
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly HashSet<Timer> _timers = new HashSet<Timer>();
        readonly Thread _thread;

        public MainThreadLoop()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        /// <summary>An exception thrown by work on the loop; the loop goes on with the next work.</summary>
        public event Action<Exception> UnhandledException;

        public bool IsMainThread => Thread.CurrentThread == _thread;

        public void Post(Action action)
        {
            // Work that arrives after the loop stopped (a late network answer) is dropped.
            try
            {
                _queue.Add(action);
            }
            catch (InvalidOperationException)
            {
            }
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Post(() =>
            {
                if (callback())
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                    return;
                }
                lock (_timers)
                    _timers.Remove(timer);
                timer.Dispose();
            }));
            lock (_timers)
                _timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new LoopSynchronizationContext(this));
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    // The exception goes to UnhandledException and the loop moves on to the next
                    // item. On Android, an uncaught exception on the main thread ends the app
                    // instead.
                    UnhandledException?.Invoke(ex);
                }
            }
        }

        public void Dispose()
        {
            lock (_timers)
            {
                foreach (var timer in _timers)
                    timer.Dispose();
                _timers.Clear();
            }
            _queue.CompleteAdding();
            if (!IsMainThread)
                _thread.Join();
        }

        sealed class LoopSynchronizationContext : SynchronizationContext
        {
            readonly MainThreadLoop _loop;

            public LoopSynchronizationContext(MainThreadLoop loop)
            {
                _loop = loop;
            }

            public override void Post(SendOrPostCallback d, object state) => _loop.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_loop.IsMainThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    Exception error = null;
                    _loop.Post(() =>
                    {
                        try { d(state); }
                        catch (Exception ex) { error = ex; }
                        finally { done.Set(); }
                    });
                    done.Wait();
                    if (error != null)
                        throw error;
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
