// Stand-in for Android's Android.OS API: Bundle, Build, Looper/Handler on the stand-in's main
// thread, Environment's public folders and StatFs under the device's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;
using AndroidStandIn;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _map = new Dictionary<string, object>(StringComparer.Ordinal);

        public Bundle() { }

        public Bundle(Bundle b)
        {
            if (b != null)
                foreach (var p in b._map) _map[p.Key] = p.Value;
        }

        public int Size() => _map.Count;
        public bool IsEmpty => _map.Count == 0;
        public ICollection<string> KeySet() => _map.Keys.ToList();
        public bool ContainsKey(string key) => _map.ContainsKey(key);
        public void Remove(string key) => _map.Remove(key);
        public void Clear() => _map.Clear();
        public void PutAll(Bundle bundle)
        {
            if (bundle == null) return;
            foreach (var p in bundle._map) _map[p.Key] = p.Value;
        }

        internal void Put(string key, object value) => _map[key] = value;

        private T Get<T>(string key, T defaultValue) => _map.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public Java.Lang.Object Get(string key) => _map.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? (v is string s ? new Java.Lang.String(s) : null) : null;

        public void PutString(string key, string value) => _map[key] = value;
        public void PutStringArray(string key, string[] value) => _map[key] = value;
        public void PutBoolean(string key, bool value) => _map[key] = value;
        public void PutInt(string key, int value) => _map[key] = value;
        public void PutLong(string key, long value) => _map[key] = value;
        public void PutDouble(string key, double value) => _map[key] = value;
        public void PutFloat(string key, float value) => _map[key] = value;
        public void PutBundle(string key, Bundle value) => _map[key] = value;
        public void PutStringArrayList(string key, IList<string> value) => _map[key] = value?.ToList();
        public void PutIntArray(string key, int[] value) => _map[key] = value;

        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public string[] GetStringArray(string key) => Get<string[]>(key, null);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key) => Get(key, 0d);
        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue);
        public float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public Bundle GetBundle(string key) => Get<Bundle>(key, null);
        public IList<string> GetStringArrayList(string key) => Get<List<string>>(key, null);
        public int[] GetIntArray(string key) => Get<int[]>(key, null);

        public override string ToString() => "Bundle[{" + string.Join(", ", _map.Select(p => p.Key + "=" + p.Value)) + "}]";
    }

    public enum BuildVersionCodes
    {
        Base = 1,
        IceCreamSandwich = 14,
        JellyBean = 16,
        JellyBeanMr1 = 17,
        JellyBeanMr2 = 18,
        Kitkat = 19,
        KitkatWatch = 20,
        Lollipop = 21,
        LollipopMr1 = 22,
        M = 23,
        N = 24,
        NMr1 = 25,
        O = 26,
        OMr1 = 27,
        P = 28,
        Q = 29,
        R = 30,
    }

    public static class Build
    {
        public static string Model => AndroidStandIn.Device.Model;
        public static string Manufacturer => AndroidStandIn.Device.Manufacturer;
        public static string Brand => AndroidStandIn.Device.Manufacturer;
        public static string Device => "standin";
        public static string Product => "standin";
        public static string Serial => "unknown";
        public static string Id => "STANDIN";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)AndroidStandIn.Device.SdkInt;
            public static string Release => AndroidStandIn.Device.Release;
            public static string Sdk => AndroidStandIn.Device.SdkInt.ToString();
        }
    }

    public sealed class Looper : Java.Lang.Object
    {
        private static readonly Looper Main = new Looper();

        private Looper() { }

        public static Looper MainLooper => Main;

        /// <summary>The main looper on the main thread; null elsewhere (the stand-in has no other loopers).</summary>
        public static Looper MyLooper() => UiThread.IsUiThread ? Main : null;

        public static void Prepare() { }

        /// <summary>The main thread's Java.Lang.Thread peer.</summary>
        public Java.Lang.Thread Thread
        {
            get
            {
                UiThread.EnsureStarted();
                return UiThread.JavaThread;
            }
        }

        public bool IsCurrentThread => UiThread.IsUiThread;
    }

    public class Handler : Java.Lang.Object
    {
        private readonly HashSet<Action> _removed = new HashSet<Action>();
        private int _generation;

        public Handler() { Looper = Looper.MainLooper; }

        public Handler(Looper looper) { Looper = looper; }

        protected Handler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Looper = Looper.MainLooper; }

        public Looper Looper { get; }

        public bool Post(Action action) => PostDelayed(action, 0);

        public bool PostDelayed(Action action, long delayMillis)
        {
            var generation = _generation;
            Action run = () =>
            {
                lock (_removed)
                {
                    if (generation != _generation || _removed.Contains(action)) return;
                }
                action();
            };
            if (delayMillis > 0) UiThread.PostDelayed(run, delayMillis);
            else UiThread.Post(run);
            return true;
        }

        public void RemoveCallbacks(Action action)
        {
            lock (_removed) _removed.Add(action);
        }

        /// <summary>With null, drops everything this handler posted that has not run yet.</summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token)
        {
            lock (_removed) _generation++;
        }
    }

    public interface IBinder : IJavaObject { }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
        public const string DirectoryDocuments = "Documents";
        public const string DirectoryPictures = "Pictures";
        public const string DirectoryMusic = "Music";
        public const string MediaMounted = "mounted";

        /// <summary>Shared storage: the device's data folder's sdcard/ folder.</summary>
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Device.Folder("sdcard"));

        public static Java.IO.File DataDirectory => new Java.IO.File(Device.DataFolder);

        public static string ExternalStorageState => MediaMounted;

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
            => new Java.IO.File(type == null ? Device.Folder("sdcard") : Device.Folder("sdcard", type));

        public static bool IsExternalStorageRemovable => false;
    }

    /// <summary>File-system statistics of the drive that holds the path.</summary>
    public class StatFs : Java.Lang.Object
    {
        private readonly DriveInfo _drive;

        public StatFs(string path)
        {
            var full = Path.GetFullPath(path);
            _drive = DriveInfo.GetDrives()
                .Where(d => d.IsReady && full.StartsWith(d.RootDirectory.FullName, StringComparison.Ordinal))
                .OrderByDescending(d => d.RootDirectory.FullName.Length)
                .FirstOrDefault() ?? new DriveInfo(Path.GetPathRoot(full));
        }

        public long BlockSizeLong => 4096;
        public long BlockCountLong => TotalBytes / BlockSizeLong;
        public long AvailableBlocksLong => AvailableBytes / BlockSizeLong;
        public long FreeBlocksLong => FreeBytes / BlockSizeLong;
        public long TotalBytes => _drive.TotalSize;
        public long AvailableBytes => _drive.AvailableFreeSpace;
        public long FreeBytes => _drive.TotalFreeSpace;
        public int BlockSize => (int)BlockSizeLong;
        public int BlockCount => (int)Math.Min(int.MaxValue, BlockCountLong);
        public int AvailableBlocks => (int)Math.Min(int.MaxValue, AvailableBlocksLong);
    }

    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;
        public static void KillProcess(int pid) => ActivityManager.KillProcess();
    }
}
