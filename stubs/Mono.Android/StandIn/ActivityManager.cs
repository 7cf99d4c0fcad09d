// Stand-in for Android's activity manager: the back stack of activities, launched and finished in
// Android's order (pause the old, create/start/resume the new, stop the old; results delivered
// before the caller resumes), the application's lifecycle callbacks, the process lifecycle
// (ProcessLifecycleOwner) and going to the background and back. Everything runs on the main thread.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace AndroidStandIn
{
    public static class ActivityManager
    {
        private static readonly List<Activity> Stack = new List<Activity>();
        private static readonly List<Application.IActivityLifecycleCallbacks> Callbacks = new List<Application.IActivityLifecycleCallbacks>();
        private static readonly Dictionary<Activity, List<Action>> PendingResults = new Dictionary<Activity, List<Action>>();
        private static int _started, _resumed;
        private static bool _stopSent = true, _pauseSent = true;

        public static Application Application { get; internal set; }

        /// <summary>The activity on top of the back stack (the one on screen), or null.</summary>
        public static Activity Top => Stack.Count == 0 ? null : Stack[Stack.Count - 1];

        public static IReadOnlyList<Activity> Activities => Stack.ToList();

        public static bool InBackground { get; private set; }

        /// <summary>Intents the app handed to other apps (browser, mail, dialer, share).</summary>
        public static event Action<Intent> ExternalIntent;

        // ---- application ----

        /// <summary>Creates the [Application] class (through its (IntPtr, JniHandleOwnership) constructor) and runs OnCreate.</summary>
        public static Application StartApplication(Type applicationType)
        {
            return UiThread.Invoke(() =>
            {
                Application app;
                var jni = applicationType.GetConstructor(
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                    null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
                if (jni != null)
                    app = (Application)jni.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer });
                else
                    app = (Application)Activator.CreateInstance(applicationType, true);
                Application = app;
                LifecycleRegistryHolder.Process.SetState(Android.Arch.Lifecycle.Lifecycle.State.Created);
                app.OnCreate();
                return app;
            });
        }

        internal static void RegisterCallbacks(Application.IActivityLifecycleCallbacks callback)
        {
            lock (Callbacks) Callbacks.Add(callback);
        }

        internal static void UnregisterCallbacks(Application.IActivityLifecycleCallbacks callback)
        {
            lock (Callbacks) Callbacks.Remove(callback);
        }

        private static void EachCallback(Action<Application.IActivityLifecycleCallbacks> action)
        {
            Application.IActivityLifecycleCallbacks[] copy;
            lock (Callbacks) copy = Callbacks.ToArray();
            foreach (var c in copy) action(c);
        }

        internal static void DispatchCreated(Activity a, Bundle b) => EachCallback(c => c.OnActivityCreated(a, b));
        internal static void DispatchStarted(Activity a) => EachCallback(c => c.OnActivityStarted(a));
        internal static void DispatchResumed(Activity a) => EachCallback(c => c.OnActivityResumed(a));
        internal static void DispatchPaused(Activity a) => EachCallback(c => c.OnActivityPaused(a));
        internal static void DispatchStopped(Activity a) => EachCallback(c => c.OnActivityStopped(a));
        internal static void DispatchDestroyed(Activity a) => EachCallback(c => c.OnActivityDestroyed(a));
        internal static void DispatchSaveInstanceState(Activity a, Bundle b) => EachCallback(c => c.OnActivitySaveInstanceState(a, b));

        // ---- transitions of one activity ----

        private static void Create(Activity a)
        {
            // Saved state is always null: an activity is never recreated after a configuration
            // change or process death, where Android would hand onCreate the Bundle saved before.
            a.PerformCreate(null);
            a.State = ActivityState.Created;
        }

        private static void Start(Activity a)
        {
            if (a.State == ActivityState.Stopped)
                a.PerformRestart();
            a.PerformStart();
            a.State = ActivityState.Started;
            if (_started++ == 0 && _stopSent)
            {
                _stopSent = false;
                LifecycleRegistryHolder.Process.SetState(Android.Arch.Lifecycle.Lifecycle.State.Started);
            }
        }

        private static void Resume(Activity a)
        {
            if (PendingResults.TryGetValue(a, out var results))
            {
                PendingResults.Remove(a);
                foreach (var r in results) r();
            }
            a.PerformResume();
            a.State = ActivityState.Resumed;
            a.DecorView.DispatchAttached();
            if (_resumed++ == 0 && _pauseSent)
            {
                _pauseSent = false;
                LifecycleRegistryHolder.Process.SetState(Android.Arch.Lifecycle.Lifecycle.State.Resumed);
            }
        }

        private static void Pause(Activity a)
        {
            if (a.State != ActivityState.Resumed) return;
            a.PerformPause();
            a.State = ActivityState.Paused;
            if (--_resumed == 0)
                UiThread.PostDelayed(DispatchPauseStopIfNeeded, 700);
        }

        private static void Stop(Activity a)
        {
            if (a.State == ActivityState.Resumed) Pause(a);
            if (a.State != ActivityState.Paused && a.State != ActivityState.Started) return;
            if (!a.IsFinishing)
                a.PerformSaveInstanceState(new Bundle());
            a.PerformStop();
            a.State = ActivityState.Stopped;
            if (--_started == 0)
                UiThread.PostDelayed(DispatchPauseStopIfNeeded, 700);
        }

        private static void Destroy(Activity a)
        {
            if (a.State == ActivityState.Destroyed) return;
            if (a.State == ActivityState.Resumed || a.State == ActivityState.Paused || a.State == ActivityState.Started)
                Stop(a);
            a.DecorView.DispatchDetached();
            a.PerformDestroy();
            a.State = ActivityState.Destroyed;
            PendingResults.Remove(a);
        }

        /// <summary>ProcessLifecycleOwner's rule: ON_PAUSE/ON_STOP only after 700 ms with nothing resumed/started.</summary>
        private static void DispatchPauseStopIfNeeded()
        {
            if (_resumed == 0 && !_pauseSent)
            {
                _pauseSent = true;
                LifecycleRegistryHolder.Process.SetState(Android.Arch.Lifecycle.Lifecycle.State.Started);
            }
            if (_started == 0 && _pauseSent && !_stopSent)
            {
                _stopSent = true;
                LifecycleRegistryHolder.Process.SetState(Android.Arch.Lifecycle.Lifecycle.State.Created);
            }
        }

        // ---- launching and finishing ----

        /// <summary>startActivity: runs after the caller's current callback, as Android's does.</summary>
        internal static void StartActivity(Context from, Intent intent, int requestCode, Activity caller)
        {
            if (intent == null) throw new Java.Lang.NullPointerException("intent");
            var type = intent.Component?.Type ?? ResolveClass(intent.Component?.ClassName);
            if (type == null)
            {
                if (PackageManagerResolve(intent) == null)
                    throw new ActivityNotFoundException("No Activity found to handle " + intent);
                Device.Report("intent to another app: " + Describe(intent));
                ExternalIntent?.Invoke(intent);
                if (caller != null && requestCode >= 0)
                    UiThread.Post(() => ResultFromOtherApp(caller, requestCode));
                return;
            }
            if (!typeof(Activity).IsAssignableFrom(type))
                throw new ActivityNotFoundException("Unable to find explicit activity class " + type.FullName);
            UiThread.Post(() => Launch(type, intent, requestCode, caller));
        }

        /// <summary>Another app answered a StartActivityForResult: it gives nothing back (Canceled).</summary>
        private static void ResultFromOtherApp(Activity caller, int requestCode)
        {
            if (caller.State == ActivityState.Resumed)
                caller.PerformActivityResult(requestCode, Result.Canceled, null);
        }

        private static ComponentName PackageManagerResolve(Intent intent) => intent.ResolveActivity(Android.App.Application.Context.PackageManager);

        private static string Describe(Intent intent)
        {
            if (intent.Action == Intent.ActionChooser)
            {
                var target = intent.Extras?.Get(Intent.ExtraIntent) as Intent;
                return "chooser \"" + intent.GetStringExtra(Intent.ExtraTitle) + "\" for " + (target == null ? "?" : Describe(target));
            }
            var parts = new List<string> { intent.Action ?? "?" };
            if (intent.Data != null) parts.Add(intent.Data.ToString());
            if (intent.Type != null) parts.Add("type=" + intent.Type);
            foreach (var key in new[] { Intent.ExtraEmail, Intent.ExtraSubject, Intent.ExtraText })
            {
                if (!intent.HasExtra(key)) continue;
                var array = intent.GetStringArrayExtra(key);
                parts.Add(key.Substring(key.LastIndexOf('.') + 1).ToLowerInvariant() + "=" + (array != null ? string.Join(";", array) : intent.GetStringExtra(key)));
            }
            return string.Join(" ", parts);
        }

        public static Type ResolveClass(string className)
        {
            if (string.IsNullOrEmpty(className)) return null;
            if (AppResources.AppAssembly != null)
            {
                var t = AppResources.AppAssembly.GetType(className, false);
                if (t != null) return t;
            }
            return Inflater.FindTypeByName(className);
        }

        private static void Launch(Type type, Intent intent, int requestCode, Activity caller)
        {
            var flags = intent.Flags;
            var previous = Top;
            // Only intent flags are read: SingleTop counts only together with ClearTop, and the
            // launch mode in ActivityAttribute is never looked at, while on Android SingleTop
            // alone or a singleTop or singleTask launch mode can hand the intent to an existing
            // instance through onNewIntent instead of creating one.
            if ((flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = Stack.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
                if (existing != null && (flags & ActivityFlags.SingleTop) != 0)
                {
                    foreach (var above in Stack.SkipWhile(a => a != existing).Skip(1).Reverse().ToList())
                    {
                        above.IsFinishing = true;
                        Destroy(above);
                        Stack.Remove(above);
                    }
                    if (existing.State == ActivityState.Stopped || existing.State == ActivityState.Paused) Start(existing);
                    existing.PerformNewIntent(intent);
                    // The activity's Intent is replaced after onNewIntent. On Android, getIntent()
                    // keeps returning the original intent unless the app calls setIntent.
                    existing.Intent = intent;
                    Resume(existing);
                    return;
                }
                if (existing != null)
                {
                    foreach (var above in Stack.SkipWhile(a => a != existing).Reverse().ToList())
                        above.IsFinishing = true;
                }
            }
            if (previous != null && previous.State == ActivityState.Resumed)
                Pause(previous);

            Activity activity;
            try
            {
                activity = (Activity)Activator.CreateInstance(type);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                if (previous != null && !previous.IsFinishing) Resume(previous);
                throw new Java.Lang.RuntimeException($"Unable to instantiate activity {type.FullName}: {e.InnerException}");
            }
            activity.Intent = intent;
            activity.Caller = caller;
            activity.RequestCode = requestCode;
            Stack.Add(activity);
            InBackground = false;

            Create(activity);
            if (activity.IsFinishing)
            {
                // finish() inside onCreate: straight to onDestroy; the previous one comes back.
                Destroy(activity);
                Stack.Remove(activity);
                DeliverResult(activity);
                if (previous != null && !previous.IsFinishing && previous == Top && previous.State != ActivityState.Resumed)
                {
                    if (previous.State == ActivityState.Stopped) Start(previous);
                    Resume(previous);
                }
                FinishQueued();
                return;
            }
            Start(activity);
            Resume(activity);

            // A NoHistory activity leaves the stack once another one covers it.
            if (previous != null && ((previous.Intent?.Flags ?? 0) & ActivityFlags.NoHistory) != 0
                || previous != null && ((ActivityAttribute)Attribute.GetCustomAttribute(previous.GetType(), typeof(ActivityAttribute), false))?.NoHistory == true)
                previous.IsFinishing = true;
            var clearTask = (flags & ActivityFlags.ClearTask) != 0 && (flags & ActivityFlags.NewTask) != 0;
            foreach (var other in Stack.Where(a => a != activity).Reverse().ToList())
            {
                if (clearTask) other.IsFinishing = true;
                if (other.IsFinishing)
                {
                    Destroy(other);
                    Stack.Remove(other);
                    DeliverResult(other);
                }
                else if (other.State == ActivityState.Paused)
                {
                    Stop(other);
                }
            }
        }

        private static void DeliverResult(Activity finished)
        {
            var caller = finished.Caller;
            if (caller == null || finished.RequestCode < 0 || caller.State == ActivityState.Destroyed)
                return;
            var code = finished.RequestCode;
            var result = finished.ResultCode;
            var data = finished.ResultData;
            if (!PendingResults.TryGetValue(caller, out var list))
                PendingResults[caller] = list = new List<Action>();
            list.Add(() => caller.PerformActivityResult(code, result, data));
        }

        internal static void Finish(Activity a)
        {
            if (a.IsFinishing && a.State != ActivityState.Initialized && a.State != ActivityState.Created) return;
            a.IsFinishing = true;
            if (a.State == ActivityState.Initialized || a.State == ActivityState.Created)
                return; // finishing inside onCreate: Launch handles it.
            UiThread.Post(FinishQueued);
        }

        /// <summary>Finishes every activity marked finishing; the new top comes back (results first).</summary>
        private static void FinishQueued()
        {
            while (true)
            {
                var finishing = Stack.LastOrDefault(a => a.IsFinishing && a.State != ActivityState.Initialized && a.State != ActivityState.Created);
                if (finishing == null) return;
                var wasTop = finishing == Top;
                if (wasTop) Pause(finishing);
                Stack.Remove(finishing);
                DeliverResult(finishing);
                var next = Top;
                if (wasTop && next != null && !next.IsFinishing && !InBackground)
                {
                    if (next.State == ActivityState.Stopped) Start(next);
                    if (next.State == ActivityState.Started || next.State == ActivityState.Paused) Resume(next);
                }
                Destroy(finishing);
            }
        }

        public static void FinishAll()
        {
            foreach (var a in Stack.ToList()) a.IsFinishing = true;
            UiThread.Post(FinishQueued);
        }

        // ---- device buttons ----

        /// <summary>The back key: the top activity's OnBackPressed (default: Finish).</summary>
        public static void Back()
        {
            var top = Top;
            if (top == null) return;
            top.PerformBack();
        }

        /// <summary>The home key: the top activity pauses and stops, the app is told its UI is hidden.</summary>
        public static void Background()
        {
            if (InBackground) return;
            InBackground = true;
            var top = Top;
            if (top != null)
            {
                Pause(top);
                Stop(top);
            }
            Application?.OnTrimMemory(TrimMemory.UiHidden);
        }

        /// <summary>Back to the app from the launcher: the top activity restarts and resumes.</summary>
        public static void Foreground()
        {
            if (!InBackground) return;
            InBackground = false;
            var top = Top;
            if (top == null) return;
            if (top.State == ActivityState.Stopped) Start(top);
            Resume(top);
        }

        public static void KillProcess()
        {
            Device.Report("process killed");
            // Only the back stack is emptied and no callbacks run, as on Android, but the static
            // state here (Application, the started and resumed counts, pending results, registered
            // callbacks, the process lifecycle state) survives, whereas a killed Android process
            // loses all of it and later starts afresh with a new Application.
            Stack.Clear();
        }

        /// <summary>Starts an activity class as the launcher does (new task).</summary>
        public static void Launch(Type activityType, int timeoutMillis = System.Threading.Timeout.Infinite)
        {
            var intent = new Intent(Android.App.Application.Context, activityType);
            intent.SetAction(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            intent.AddFlags(ActivityFlags.NewTask);
            if (!UiThread.TryInvoke(() => Launch(activityType, intent, -1, null), timeoutMillis))
                Console.WriteLine("!! the app is not responding: its main thread is busy");
        }
    }
}
