// Stand-in for Android's android.app.Application, Activity, Service and IntentService as Xamarin
// binds them. The lifecycle is driven by AndroidStandIn.ActivityManager/ServiceManager in Android's
// order; the base implementations of OnCreate/OnStart/... dispatch the application's
// IActivityLifecycleCallbacks, as Android's do.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }

    public enum TrimMemory
    {
        Complete = 80,
        Moderate = 60,
        Background = 40,
        UiHidden = 20,
        RunningCritical = 15,
        RunningLow = 10,
        RunningModerate = 5,
    }

    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    public class Application : ContextWrapper
    {
        private static Context _context;

        public Application() { Attach(); }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Attach(); }

        private void Attach()
        {
            _context = this;
            ActivityManager.Application = this;
        }

        /// <summary>The application context (the running Application).</summary>
        public static Context Context => _context ?? (_context = new DefaultApplication());

        private sealed class DefaultApplication : ContextWrapper
        {
            public DefaultApplication() : base((Context)null) { }
        }

        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }
        public virtual void OnTrimMemory(TrimMemory level) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => ActivityManager.RegisterCallbacks(callback);

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => ActivityManager.UnregisterCallbacks(callback);
    }

    public class Activity : ContextThemeWrapper
    {
        private Window _window;
        private FrameLayout _content;
        private Intent _intent;

        public Activity() { }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal ActivityState State { get; set; } = ActivityState.Initialized;
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }
        internal Activity Caller { get; set; }
        internal int RequestCode { get; set; } = -1;
        internal Menu OptionsMenu { get; set; }

        public Intent Intent
        {
            get => _intent;
            set => _intent = value;
        }

        public Application Application => ActivityManager.Application;

        public override Context ApplicationContext => Android.App.Application.Context;

        public bool IsFinishing { get; internal set; }
        public bool IsDestroyed => State == ActivityState.Destroyed;
        /// <summary>
        /// Always false here, since a configuration change only calls OnConfigurationChanged; on
        /// Android this is true while the activity is being destroyed to be recreated.
        /// </summary>
        public bool IsChangingConfigurations => false;
        public string Title { get; set; }
        public void SetTitle(int titleId) => Title = Resources.GetString(titleId);
        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;
        public ComponentName CallingActivity => Caller == null || RequestCode < 0 ? null : new ComponentName(this, Caller.GetType());
        public ComponentName ComponentName => new ComponentName(this, GetType());
        public string LocalClassName => GetType().FullName;

        /// <summary>The window's content frame (android.R.id.content), the root the device prints.</summary>
        internal FrameLayout DecorView
        {
            get
            {
                if (_content == null)
                {
                    _content = new FrameLayout(this) { Id = Android.Resource.Id.Content };
                    _content.LayoutParametersInternal(new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
                }
                return _content;
            }
        }

        public Window Window => _window ??= new Window(this);

        public IWindowManager WindowManager => WindowManagerImpl.Instance;

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public virtual MenuInflater MenuInflater => new MenuInflater(this);

        /// <summary>
        /// Always null in this stub, whereas Android returns the view that holds focus.
        /// </summary>
        public View CurrentFocus => null;

        public virtual void SetContentView(int layoutResID)
        {
            DecorView.RemoveAllViews();
            LayoutInflater.From(this).Inflate(layoutResID, DecorView, true);
        }

        public virtual void SetContentView(View view)
        {
            DecorView.RemoveAllViews();
            DecorView.AddView(view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        public virtual void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            DecorView.RemoveAllViews();
            DecorView.AddView(view, @params);
        }

        public T FindViewById<T>(int id) where T : View => DecorView.FindViewById<T>(id);

        public View FindViewById(int id) => DecorView.FindViewById(id);

        public override Java.Lang.Object GetSystemService(string name)
            => name == WindowService ? WindowManagerImpl.Instance : base.GetSystemService(name);

        public void RunOnUiThread(Action action)
        {
            if (UiThread.IsUiThread) action();
            else UiThread.Post(action);
        }

        public virtual void Finish() => ActivityManager.Finish(this);

        public void FinishAffinity() => ActivityManager.FinishAll();

        public void SetResult(Result resultCode)
        {
            ResultCode = resultCode;
            ResultData = null;
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public override void StartActivity(Intent intent) => ActivityManager.StartActivity(this, intent, -1, this);

        public virtual void StartActivityForResult(Intent intent, int requestCode) => ActivityManager.StartActivity(this, intent, requestCode, this);

        public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);

        /// <summary>
        /// Ignored here, so no transition is played.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }

        public void InvalidateOptionsMenu() { OptionsMenu = null; }

        /// <summary>Every permission is granted on the device; the answer is posted like the system dialog's.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var granted = new Permission[permissions.Length];
            UiThread.Post(() => OnRequestPermissionsResult(requestCode, permissions, granted));
        }

        /// <summary>
        /// Always false here because no permission is ever denied; Android can return true after
        /// the user has denied one.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => false;

        /// <summary>
        /// The nonRoot argument is ignored and true is always returned; Android moves the task only
        /// when nonRoot is true or this activity is the task's root, and reports whether it did.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot)
        {
            ActivityManager.Background();
            return true;
        }

        protected virtual void OnCreate(Bundle savedInstanceState) => ActivityManager.DispatchCreated(this, savedInstanceState);
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() => ActivityManager.DispatchStarted(this);
        protected virtual void OnRestart() { }
        protected virtual void OnResume() => ActivityManager.DispatchResumed(this);
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() => ActivityManager.DispatchPaused(this);
        protected virtual void OnStop() => ActivityManager.DispatchStopped(this);
        protected virtual void OnDestroy() => ActivityManager.DispatchDestroyed(this);
        protected virtual void OnSaveInstanceState(Bundle outState) => ActivityManager.DispatchSaveInstanceState(this, outState);
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnLowMemory() { }
        public virtual void OnTrimMemory(TrimMemory level) { }
        public virtual void OnAttachedToWindow() { }
        public virtual bool OnSupportNavigateUp() => false;

        // ---- called by the stand-in's activity manager ----

        internal virtual void PerformCreate(Bundle state) { OnCreate(state); OnPostCreate(state); }
        internal virtual void PerformStart() => OnStart();
        internal virtual void PerformRestart() => OnRestart();
        internal virtual void PerformResume() { OnResume(); OnPostResume(); }
        internal virtual void PerformPause() => OnPause();
        internal virtual void PerformStop() => OnStop();
        internal virtual void PerformDestroy() => OnDestroy();
        internal void PerformSaveInstanceState(Bundle outState) => OnSaveInstanceState(outState);
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        internal void PerformConfigurationChanged(Configuration config)
        {
            OnConfigurationChanged(config);
            DecorView.DispatchConfigurationChanged(config);
        }
        internal virtual bool PerformBack()
        {
            OnBackPressed();
            return true;
        }
    }

    internal enum ActivityState
    {
        Initialized,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }

    public abstract class Service : ContextWrapper
    {
        protected Service() { }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Application Application => ActivityManager.Application;

        internal int LastStartId { get; set; }

        public virtual void OnCreate() { }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

        public virtual void OnDestroy() { }

        public abstract IBinder OnBind(Intent intent);

        public void StopSelf() => ServiceManager.Stop(this, -1);

        public bool StopSelfResult(int startId) => ServiceManager.Stop(this, startId);

        public void StopSelf(int startId) => ServiceManager.Stop(this, startId);

        /// <summary>
        /// Does nothing in this stub; Android makes the service a foreground service and shows the
        /// notification.
        /// </summary>
        public void StartForeground(int id, Notification notification) { }

        public void StopForeground(bool removeNotification) { }
    }

    /// <summary>Handles each start intent, one after another, on a worker thread, then stops itself.</summary>
    public abstract class IntentService : Service
    {
        private readonly System.Collections.Concurrent.BlockingCollection<KeyValuePair<Intent, int>> _queue = new System.Collections.Concurrent.BlockingCollection<KeyValuePair<Intent, int>>();
        private System.Threading.Thread _worker;
        private readonly string _name;

        protected IntentService() : this("IntentService") { }

        protected IntentService(string name) { _name = name; }

        protected IntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { _name = "IntentService"; }

        protected abstract void OnHandleIntent(Intent intent);

        public override void OnCreate()
        {
            base.OnCreate();
            _worker = new System.Threading.Thread(Work) { IsBackground = true, Name = "IntentService[" + _name + "]" };
            _worker.Start();
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            _queue.Add(new KeyValuePair<Intent, int>(intent, startId));
            return StartCommandResult.NotSticky;
        }

        public override void OnDestroy()
        {
            _queue.CompleteAdding();
            base.OnDestroy();
        }

        public override IBinder OnBind(Intent intent) => null;

        private void Work()
        {
            foreach (var item in _queue.GetConsumingEnumerable())
            {
                // An exception from OnHandleIntent is logged and reported, and the worker goes on
                // with the next intent; on Android it is uncaught on the worker thread and crashes
                // the app.
                try
                {
                    OnHandleIntent(item.Key);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine($"[{_name}] {ex}");
                    Device.Report($"service {GetType().Name} crashed: {ex.GetType().Name}: {ex.Message}");
                }
                var startId = item.Value;
                UiThread.Post(() => StopSelf(startId));
            }
        }
    }

    public class Notification : Java.Lang.Object
    {
    }

    public class DownloadManager : Java.Lang.Object
    {
        protected DownloadManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ProgressDialog : Java.Lang.Object
    {
        protected ProgressDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Views
{
    public class ContextThemeWrapper : Android.Content.ContextWrapper
    {
        public ContextThemeWrapper() { }

        public ContextThemeWrapper(Android.Content.Context @base, int themeResId) : base(@base) { }

        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The theme is ignored in this stub.
        /// </summary>
        public virtual void SetTheme(int resid) { }
    }
}
