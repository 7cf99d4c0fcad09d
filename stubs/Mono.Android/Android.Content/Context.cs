// Stand-in for Android's Android.Content API: Context and ContextWrapper, Intent, ComponentName,
// BroadcastReceiver/IntentFilter, the clipboard and the exceptions and flags the app uses. A context
// reaches the device's globals (data folder, resources, activity stack) through AndroidStandIn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using AndroidStandIn;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        Append = 32768,
        MultiProcess = 4,
    }

    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000,
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        MultipleTask = 0x08000000,
        ClearTop = 0x04000000,
        ForwardResult = 0x02000000,
        ExcludeFromRecents = 0x00800000,
        ReorderToFront = 0x00020000,
        NoAnimation = 0x00010000,
        ClearTask = 0x00008000,
        GrantReadUriPermission = 0x00000001,
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string WindowService = "window";
        public const string ConnectivityService = "connectivity";
        public const string ClipboardService = "clipboard";
        public const string NotificationService = "notification";
        public const string DownloadService = "download";
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string WifiService = "wifi";
        public const string TelephonyService = "phone";
        public const string ActivityService = "activity";

        protected Context() { }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual string PackageName => Device.PackageName;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo { PackageName = Device.PackageName, DataDir = Device.DataFolder };
        public virtual Resources Resources => Resources.App;
        public virtual Resources.Theme Theme => Resources.App.AppTheme;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual Android.Content.Res.AssetManager Assets => Android.Content.Res.AssetManager.Instance;
        public virtual Java.IO.File FilesDir => new Java.IO.File(Device.Folder("files"));
        public virtual Java.IO.File CacheDir => new Java.IO.File(Device.Folder("cache"));
        public virtual Java.IO.File ExternalCacheDir => new Java.IO.File(Device.Folder("external", "cache"));
        public virtual Java.IO.File NoBackupFilesDir => new Java.IO.File(Device.Folder("no_backup"));

        public virtual Java.IO.File GetExternalFilesDir(string type)
            => new Java.IO.File(type == null ? Device.Folder("external", "files") : Device.Folder("external", "files", type));

        /// <summary>
        /// Always a single folder in this stub, whereas Android returns one entry per storage
        /// volume the device has.
        /// </summary>
        public virtual Java.IO.File[] GetExternalFilesDirs(string type) => new[] { GetExternalFilesDir(type) };

        /// <summary>
        /// The mode is ignored here; on Android a world-readable or world-writeable mode is
        /// rejected with a SecurityException on newer API levels.
        /// </summary>
        public virtual Java.IO.File GetDir(string name, FileCreationMode mode) => new Java.IO.File(Device.Folder("app_" + name));

        public virtual Java.IO.File GetDatabasePath(string name) => new Java.IO.File(System.IO.Path.Combine(Device.Folder("databases"), name));

        /// <summary>
        /// The mode is ignored here, unlike Android, which rejects world-readable and
        /// world-writeable modes on newer API levels.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        public virtual Java.Lang.Object GetSystemService(string name) => SystemServices.Get(name, this);

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>Outside an activity Android requires FLAG_ACTIVITY_NEW_TASK (API 28 throws without it).</summary>
        public virtual void StartActivity(Intent intent)
        {
            if (intent != null && (intent.Flags & ActivityFlags.NewTask) == 0)
                throw new Android.Util.AndroidRuntimeException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag. Is this really what you want?");
            ActivityManager.StartActivity(this, intent, -1, null);
        }

        /// <summary>
        /// The options bundle is dropped in this stub, whereas Android applies it to the launch
        /// (animations and similar).
        /// </summary>
        public virtual void StartActivity(Intent intent, Bundle options) => StartActivity(intent);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual ComponentName StartService(Intent service) => ServiceManager.StartService(this, service);

        public virtual bool StopService(Intent service) => ServiceManager.StopService(service);

        public virtual void SendBroadcast(Intent intent) => Broadcasts.Send(this, intent);

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => Broadcasts.Register(receiver, filter);

        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => Broadcasts.Unregister(receiver);

        /// <summary>
        /// Every permission counts as granted in this stub, whereas Android reports what the user
        /// actually granted.
        /// </summary>
        public virtual Permission CheckSelfPermission(string permission) => Permission.Granted;
    }

    /// <summary>
    /// Android's ContextWrapper forwards each call to its base context, but this stub only stores
    /// BaseContext, and every member it inherits answers from the same device-wide data as Context.
    /// </summary>
    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base) { BaseContext = @base; }

        protected ContextWrapper() { }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context BaseContext { get; private set; }

        /// <summary>
        /// Android throws IllegalStateException when a base context is already set; this stub
        /// replaces it silently.
        /// </summary>
        protected virtual void AttachBaseContext(Context @base) { BaseContext = @base; }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }

        /// <summary>
        /// The context argument is ignored and the .NET full type name is used, whereas Xamarin
        /// takes the package from the context and uses the type's Java class name.
        /// </summary>
        public ComponentName(Context pkg, Type cls) : this(Device.PackageName, cls.FullName) { Type = cls; }

        public string PackageName { get; }
        public string ClassName { get; }
        /// <summary>
        /// Gives only the last dotted segment with no dot, whereas Android strips the package name
        /// and keeps the leading dot (".MainActivity"), or returns the full name when the class
        /// lies outside the package.
        /// </summary>
        public string ShortClassName => ClassName?.Substring(ClassName.LastIndexOf('.') + 1);
        internal Type Type { get; }

        public string FlattenToString() => PackageName + "/" + ClassName;
        public override string ToString() => "ComponentInfo{" + FlattenToString() + "}";
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraStream = "android.intent.extra.STREAM";

        private Bundle _extras;
        private readonly List<string> _categories = new List<string>();

        public Intent() { }

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }

        /// <summary>
        /// The package set by SetPackage is not copied, unlike Android's copy constructor.
        /// </summary>
        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Type = o.Type;
            Flags = o.Flags;
            Component = o.Component;
            _categories.AddRange(o._categories);
            if (o._extras != null) _extras = new Bundle(o._extras);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string DataString => Data?.ToString();
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public ComponentName Component { get; set; }
        public ICollection<string> Categories => _categories;
        public Bundle Extras => _extras == null ? null : new Bundle(_extras);

        private Bundle Ext => _extras ??= new Bundle();

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; Type = null; return this; }
        public Intent SetType(string type) { Type = type; Data = null; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        /// <summary>
        /// Duplicates are kept in this list, whereas Android stores categories in a set.
        /// </summary>
        public Intent AddCategory(string category) { _categories.Add(category); return this; }
        public Intent SetClass(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); return this; }
        public Intent SetComponent(ComponentName component) { Component = component; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public string Package { get; set; }

        public Intent PutExtra(string name, string value) { Ext.PutString(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { Ext.PutStringArray(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Ext.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, int value) { Ext.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { Ext.PutLong(name, value); return this; }
        public Intent PutExtra(string name, double value) { Ext.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { Ext.PutBundle(name, value); return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { Ext.Put(name, value); return this; }
        public Intent PutExtras(Bundle extras) { Ext.PutAll(extras); return this; }

        public bool HasExtra(string name) => _extras != null && _extras.ContainsKey(name);
        public string GetStringExtra(string name) => _extras?.GetString(name);
        public string[] GetStringArrayExtra(string name) => _extras?.GetStringArray(name);
        public bool GetBooleanExtra(string name, bool defaultValue) => _extras == null ? defaultValue : _extras.GetBoolean(name, defaultValue);
        public int GetIntExtra(string name, int defaultValue) => _extras == null ? defaultValue : _extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => _extras == null ? defaultValue : _extras.GetLong(name, defaultValue);
        public double GetDoubleExtra(string name, double defaultValue) => _extras == null ? defaultValue : _extras.GetDouble(name, defaultValue);
        public Bundle GetBundleExtra(string name) => _extras?.GetBundle(name);
        public void RemoveExtra(string name) => _extras?.Remove(name);

        /// <summary>Intents another app would handle (browser, mail, dialer, chooser) resolve; unknown actions do not.</summary>
        public ComponentName ResolveActivity(PackageManager pm) => pm.ResolveComponent(this);

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        /// <summary>
        /// Android also prints categories, flags and package, and shows only "(has extras)" rather
        /// than the extras' contents.
        /// </summary>
        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Data != null) parts.Add("dat=" + Data);
            if (Type != null) parts.Add("typ=" + Type);
            if (Component != null) parts.Add("cmp=" + Component.FlattenToString());
            if (_extras != null && _extras.Size() > 0) parts.Add("extras=" + _extras);
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    public class ActivityNotFoundException : Android.Util.AndroidRuntimeException
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> _actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { _actions.Add(action); }
        public void AddAction(string action) => _actions.Add(action);
        public bool HasAction(string action) => _actions.Contains(action);
    }

    /// <summary>Registered receivers; the device broadcasts system events (connectivity changes) through it.</summary>
    public static class Broadcasts
    {
        private static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> Receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>();

        internal static Intent Register(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (Receivers) Receivers.Add(new KeyValuePair<BroadcastReceiver, IntentFilter>(receiver, filter));
            // Always null here, whereas Android returns the current sticky broadcast matching the
            // filter, if there is one.
            return null;
        }

        internal static void Unregister(BroadcastReceiver receiver)
        {
            lock (Receivers)
            {
                if (Receivers.RemoveAll(p => p.Key == receiver) == 0)
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + receiver);
            }
        }

        public static void Send(Context context, Intent intent)
        {
            List<BroadcastReceiver> targets;
            // Receivers are matched by action alone; unlike Android, the intent's component,
            // package, categories and data play no part.
            lock (Receivers) targets = Receivers.Where(p => p.Value.HasAction(intent.Action)).Select(p => p.Key).ToList();
            foreach (var receiver in targets)
                UiThread.Post(() => receiver.OnReceive(context ?? Android.App.Application.Context, intent));
        }
    }

    public abstract class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new DeviceContentResolver();
        private sealed class DeviceContentResolver : ContentResolver { }
    }

    public class ClipData : Java.Lang.Object
    {
        private ClipData(string label, string text) { Label = label; Text = text; }
        public string Label { get; }
        internal string Text { get; }
        public static ClipData NewPlainText(string label, string text) => new ClipData(label, text);
        public int ItemCount => 1;
        /// <summary>
        /// The index is ignored, so any index gives the single item, whereas Android throws for an
        /// index out of range.
        /// </summary>
        public Item GetItemAt(int index) => new Item(Text);

        public class Item : Java.Lang.Object
        {
            public Item(string text) { Text = text; }
            public string Text { get; }
        }
    }

    /// <summary>The device clipboard (AndroidStandIn.Device.Clipboard).</summary>
    public class ClipboardManager : Java.Lang.Object
    {
        private ClipData _clip;

        public ClipData PrimaryClip
        {
            // Reads come from this object's own field rather than from Device.Clipboard, whereas
            // Android reads the system clipboard.
            get => _clip;
            set
            {
                _clip = value;
                Device.Clipboard = value?.Text;
                Device.Report("clipboard: " + value?.Text);
            }
        }

        public bool HasPrimaryClip => _clip != null;

        public string Text
        {
            get => _clip?.Text;
            set => PrimaryClip = ClipData.NewPlainText("text", value);
        }
    }
}

namespace Android.Util
{
    public class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException() { }
        public AndroidRuntimeException(string message) : base(message) { }
    }
}
