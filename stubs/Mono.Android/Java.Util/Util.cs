// Stand-in for Java's java.util API as Xamarin binds it: Timer and TimerTask (run on a pool
// thread, as Java's timer thread), Locale, and the collection types the bindings name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Android.Runtime;

namespace Java.Util
{
    public abstract class TimerTask : Java.Lang.Object
    {
        private volatile bool _cancelled;
        internal System.Threading.Timer Timer;

        protected TimerTask() { }

        protected TimerTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void Run();

        internal bool IsCancelled => _cancelled;

        public virtual bool Cancel()
        {
            var was = !_cancelled;
            _cancelled = true;
            Timer?.Dispose();
            return was;
        }
    }

    public class Timer : Java.Lang.Object
    {
        private readonly List<TimerTask> _tasks = new List<TimerTask>();
        private bool _cancelled;

        public Timer() { }

        /// <summary>
        /// The daemon flag and the name are ignored.
        /// </summary>
        public Timer(bool isDaemon) { }

        public Timer(string name) { }

        public void Schedule(TimerTask task, long delay) => Start(task, delay, Timeout.Infinite);

        public void Schedule(TimerTask task, long delay, long period) => Start(task, delay, period);

        /// <summary>
        /// Same as Schedule here, while Java tells fixed-rate from fixed-delay repetition.
        /// </summary>
        public void ScheduleAtFixedRate(TimerTask task, long delay, long period) => Start(task, delay, period);

        private void Start(TimerTask task, long delay, long period)
        {
            lock (_tasks)
            {
                if (_cancelled) throw new Java.Lang.IllegalStateException("Timer already cancelled.");
                if (task.Timer != null) throw new Java.Lang.IllegalStateException("Task already scheduled or cancelled");
                _tasks.Add(task);
                // Each task gets its own pool timer, so two tasks of one Timer can run at once,
                // unlike Java's single timer thread; a task that throws is only logged and the
                // Timer goes on, whereas in Java the timer thread ends and the Timer is cancelled.
                task.Timer = new System.Threading.Timer(_ =>
                {
                    if (task.IsCancelled) return;
                    try { task.Run(); }
                    catch (Exception ex) { Console.Error.WriteLine("[Timer] " + ex); }
                }, null, delay, period);
            }
        }

        public void Cancel()
        {
            lock (_tasks)
            {
                _cancelled = true;
                foreach (var t in _tasks) t.Cancel();
                _tasks.Clear();
            }
        }

        public int Purge()
        {
            lock (_tasks) return _tasks.RemoveAll(t => t.IsCancelled);
        }
    }

    public sealed class Locale : Java.Lang.Object
    {
        private readonly CultureInfo _culture;

        public Locale(string language) : this(language, string.Empty) { }

        public Locale(string language, string country)
        {
            Language = language ?? string.Empty;
            Country = country ?? string.Empty;
            try { _culture = new CultureInfo(Country.Length > 0 ? Language + "-" + Country : Language); }
            catch (CultureNotFoundException) { _culture = CultureInfo.InvariantCulture; }
        }

        public static Locale Default => new Locale(CultureInfo.CurrentCulture.TwoLetterISOLanguageName, new RegionInfo(CultureInfo.CurrentCulture.Name.Length > 0 ? CultureInfo.CurrentCulture.Name : "en-US").TwoLetterISORegionName);

        public static Locale Us => new Locale("en", "US");

        public string Language { get; }
        public string Country { get; }
        public string DisplayLanguage => _culture.EnglishName;

        public override string ToString() => Country.Length > 0 ? Language + "_" + Country : Language;
    }

    public class Stack : Java.Lang.Object
    {
        protected Stack(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Stack() { }
    }
}

namespace Java.Util.Concurrent
{
    public class ConcurrentHashMap : Java.Lang.Object
    {
        protected ConcurrentHashMap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ConcurrentHashMap() { }
    }

    public class ConcurrentLinkedQueue : Java.Lang.Object
    {
        protected ConcurrentLinkedQueue(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ConcurrentLinkedQueue() { }
    }

    public class TimeoutException : Java.Lang.Exception
    {
        public TimeoutException() { }
        public TimeoutException(string message) : base(message) { }
    }
}
