// Stand-in for Android's main looper thread: one "main" thread with a message queue and a
// SynchronizationContext. Handler.Post, View.Post, RunOnUiThread and async continuations started on
// it all run there, one at a time; the device waits for it to go quiet before printing a screen.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace AndroidStandIn
{
    public static class UiThread
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static readonly object Gate = new object();
        private static Thread _thread;
        private static int _pending;
        private static long _lastActivityTicks;

        /// <summary>Raised (on the UI thread) when a queued action throws; the device prints it.</summary>
        public static event Action<Exception> UnhandledException;

        public static UiSynchronizationContext Context { get; } = new UiSynchronizationContext();

        /// <summary>The Java.Lang.Thread peer of the main thread, taken on the thread itself.</summary>
        internal static Java.Lang.Thread JavaThread { get; private set; }

        public static Thread Thread
        {
            get
            {
                EnsureStarted();
                return _thread;
            }
        }

        public static bool IsUiThread => _thread != null && System.Threading.Thread.CurrentThread == _thread;

        public static void EnsureStarted()
        {
            if (_thread != null)
                return;
            lock (Gate)
            {
                if (_thread != null)
                    return;
                var ready = new ManualResetEventSlim();
                var t = new Thread(() => Loop(ready)) { IsBackground = true, Name = "main" };
                t.Start();
                ready.Wait();
                _thread = t;
            }
        }

        private static void Loop(ManualResetEventSlim ready)
        {
            SynchronizationContext.SetSynchronizationContext(Context);
            try { JavaThread = Java.Lang.Thread.CurrentThread(); } catch { }
            ready.Set();
            foreach (var action in Queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    var handler = UnhandledException;
                    if (handler != null) handler(ex);
                    else Console.Error.WriteLine("[main] unhandled: " + ex);
                }
                finally
                {
                    Interlocked.Decrement(ref _pending);
                    Interlocked.Exchange(ref _lastActivityTicks, DateTime.UtcNow.Ticks);
                }
            }
        }

        /// <summary>Queues an action to run on the main thread (Handler.Post).</summary>
        public static void Post(Action action)
        {
            if (action == null) return;
            EnsureStarted();
            Interlocked.Increment(ref _pending);
            Interlocked.Exchange(ref _lastActivityTicks, DateTime.UtcNow.Ticks);
            Queue.Add(action);
        }

        /// <summary>Queues an action after a delay (Handler.PostDelayed).</summary>
        public static void PostDelayed(Action action, long delayMillis)
        {
            if (delayMillis <= 0) { Post(action); return; }
            // Not counted as pending: a repeating timer would otherwise keep the device from idling.
            System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ => Post(action));
        }

        /// <summary>Runs an action on the main thread and waits for it (inline when already there).</summary>
        public static void Invoke(Action action)
        {
            if (IsUiThread) { action(); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw new AggregateException(error);
        }

        /// <summary>
        /// Runs an action on the main thread and waits at most timeoutMillis (the device's watchdog);
        /// false when the main thread did not get to it in time (Android would report "not responding").
        /// </summary>
        public static bool TryInvoke(Action action, int timeoutMillis)
        {
            if (IsUiThread) { action(); return true; }
            Exception error = null;
            var done = new ManualResetEventSlim();
            Post(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            if (!done.Wait(timeoutMillis))
                return false;
            done.Dispose();
            if (error != null)
                throw new AggregateException(error);
            return true;
        }

        public static T Invoke<T>(Func<T> func)
        {
            T result = default(T);
            Invoke(() => { result = func(); });
            return result;
        }

        /// <summary>
        /// Blocks the calling (non-UI) thread until the queue has been empty for quietMillis, or
        /// maxMillis passed. The device calls it after each command.
        /// </summary>
        public static void WaitUntilIdle(int quietMillis = 250, int maxMillis = 3000)
        {
            var start = DateTime.UtcNow;
            while ((DateTime.UtcNow - start).TotalMilliseconds < maxMillis)
            {
                var last = new DateTime(Interlocked.Read(ref _lastActivityTicks));
                if (Volatile.Read(ref _pending) <= 0 && (DateTime.UtcNow - last).TotalMilliseconds >= quietMillis)
                    return;
                System.Threading.Thread.Sleep(25);
            }
        }
    }

    public sealed class UiSynchronizationContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => UiThread.Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => UiThread.Invoke(() => d(state));

        public override SynchronizationContext CreateCopy() => this;
    }
}
