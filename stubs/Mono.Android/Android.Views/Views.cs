// Stand-in for Android's android.view API besides View/ViewGroup: LayoutInflater (reads the app's
// layout XML), menus, gravity, the window manager and display (sizes from the device settings),
// Window, and simple view animations.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using AndroidStandIn;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        FillVertical = 112,
        FillHorizontal = 7,
        Fill = 119,
        Start = 8388611,
        End = 8388613,
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>Builds the views of layout/NAME.xml (NAME from the app's Resource.Layout).</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
            => Inflater.InflateLayout(Context, resource, root, attachToRoot);
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        int GroupId { get; }
        int Order { get; }
        string TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetIcon(int iconRes);
    }

    public interface IMenu : IJavaObject
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        void RemoveItem(int id);
        void Clear();
        bool HasVisibleItems { get; }
    }

    /// <summary>A menu item: title, id, visibility; the device selects it by title or id name.</summary>
    public sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int groupId, int itemId, int order, string title)
        {
            GroupId = groupId;
            ItemId = itemId;
            Order = order;
            TitleFormatted = title;
        }

        public int ItemId { get; }
        public int GroupId { get; }
        public int Order { get; }
        public string TitleFormatted { get; private set; }
        public string Title => TitleFormatted;
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsChecked { get; private set; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }
        /// <summary>
        /// The icon resource id is ignored and the item is returned unchanged, unlike Android,
        /// where SetIcon gives the item that icon.
        /// </summary>
        public IMenuItem SetIcon(int iconRes) => this;
    }

    public sealed class Menu : Java.Lang.Object, IMenu
    {
        private readonly List<MenuItem> _items = new List<MenuItem>();

        internal IReadOnlyList<MenuItem> Items => _items;

        public int Size() => _items.Count;
        public IMenuItem GetItem(int index) => _items[index];
        public IMenuItem FindItem(int id) => _items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem Add(string title) => Add(0, 0, 0, title);

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(groupId, itemId, order, title);
            _items.Add(item);
            return item;
        }

        public void RemoveItem(int id) => _items.RemoveAll(i => i.ItemId == id);
        public void Clear() => _items.Clear();
        public bool HasVisibleItems => _items.Any(i => i.IsVisible);

        /// <summary>A menu item for the toolbar's home/up button (android.R.id.home).</summary>
        internal static IMenuItem Home() => new MenuItem(0, Android.Resource.Id.Home, 0, "home");
    }

    public class MenuInflater : Java.Lang.Object
    {
        private readonly Context _context;

        public MenuInflater(Context context) { _context = context; }

        /// <summary>Adds the items of menu/NAME.xml (android:id, android:title, android:visible).</summary>
        public void Inflate(int menuRes, IMenu menu) => Inflater.InflateMenu(menuRes, menu);
    }

    public interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public static readonly WindowManagerImpl Instance = new WindowManagerImpl();
        public Display DefaultDisplay { get; } = new Display();
    }

    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3,
    }

    public class Display : Java.Lang.Object
    {
        internal Display() { }

        /// <summary>The application area: the screen minus the navigation bar.</summary>
        public void GetMetrics(DisplayMetrics outMetrics) => outMetrics.FillFromDevice(false);

        /// <summary>The whole screen.</summary>
        public void GetRealMetrics(DisplayMetrics outMetrics) => outMetrics.FillFromDevice(true);

        public void GetSize(Point outSize)
        {
            var m = new DisplayMetrics();
            m.FillFromDevice(false);
            outSize.X = m.WidthPixels;
            outSize.Y = m.HeightPixels;
        }

        public void GetRealSize(Point outSize)
        {
            var m = new DisplayMetrics();
            m.FillFromDevice(true);
            outSize.X = m.WidthPixels;
            outSize.Y = m.HeightPixels;
        }

        /// <summary>
        /// Only Rotation0 or Rotation90 comes out of this stub, taken from the device's landscape
        /// setting; Android can also report Rotation180 and Rotation270.
        /// </summary>
        public SurfaceOrientation Rotation => Device.Landscape ? SurfaceOrientation.Rotation90 : SurfaceOrientation.Rotation0;
        public int Width => Device.ScreenWidth;
        public int Height => Device.ScreenHeight;
        public int DisplayId => 0;
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
        Fullscreen = 1024,
        LayoutNoLimits = 512,
        TranslucentStatus = 67108864,
        TranslucentNavigation = 134217728,
        DrawsSystemBarBackgrounds = unchecked((int)0x80000000),
        Secure = 8192,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateHidden = 2,
        StateAlwaysHidden = 3,
        AdjustResize = 16,
        AdjustPan = 32,
    }

    public class Window : Java.Lang.Object
    {
        private readonly Android.App.Activity _activity;

        internal Window(Android.App.Activity activity) { _activity = activity; }

        public WindowManagerFlags Flags { get; private set; }
        public Color StatusBarColor { get; private set; }
        public Color NavigationBarColor { get; private set; }
        public View DecorView => _activity.DecorView;

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void SetStatusBarColor(Color color) => StatusBarColor = color;
        public void SetNavigationBarColor(Color color) => NavigationBarColor = color;
        /// <summary>
        /// The mode is ignored here; Android's Window stores it and uses it to decide how the
        /// window reacts when the soft keyboard opens.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode) { }
        public View FindViewById(int id) => DecorView.FindViewById(id);
    }
}

namespace Android.Views.Animations
{
    /// <summary>A view animation: no frames, it ends after its duration (AnimationEnd fires then).</summary>
    public class Animation : Java.Lang.Object
    {
        private int _run;

        public Animation() { }

        public long Duration { get; set; } = 300;
        public bool FillAfter { get; set; }
        public bool HasStarted { get; private set; }
        public bool HasEnded { get; private set; }
        internal string Name { get; set; }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        internal void StartOn(View view)
        {
            var run = ++_run;
            HasStarted = true;
            HasEnded = false;
            UiThread.Post(() =>
            {
                AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
                UiThread.PostDelayed(() =>
                {
                    if (run != _run || HasEnded) return;
                    HasEnded = true;
                    AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
                }, Duration);
            });
        }

        public void Cancel()
        {
            if (HasStarted && !HasEnded)
            {
                HasEnded = true;
                _run++;
                AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
            }
        }

        public void Reset() { HasStarted = HasEnded = false; _run++; }
    }

    public class AlphaAnimation : Animation
    {
        /// <summary>
        /// Both alpha values are ignored, so the view's transparency never changes, unlike
        /// Android's AlphaAnimation, which fades the view between them while it runs.
        /// </summary>
        public AlphaAnimation(float fromAlpha, float toAlpha) { }
    }

    public class TranslateAnimation : Animation
    {
        /// <summary>
        /// The four deltas are ignored and the view does not move, unlike Android's
        /// TranslateAnimation, which shifts the view while it runs.
        /// </summary>
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
    }

    public static class AnimationUtils
    {
        /// <summary>Reads anim/NAME.xml's android:duration; an animation without a file lasts 300 ms.</summary>
        public static Animation LoadAnimation(Context context, int id) => Inflater.LoadAnimation(id);
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    [Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }

    public enum ImeAction
    {
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
        Previous = 7,
    }

    /// <summary>The soft keyboard: the device has none, so showing and hiding only record the state.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        internal static readonly InputMethodManager Instance = new InputMethodManager();

        public bool IsActive => KeyboardShown;
        internal bool KeyboardShown { get; private set; }

        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            var was = KeyboardShown;
            KeyboardShown = false;
            return was;
        }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            KeyboardShown = true;
            return true;
        }

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => KeyboardShown = !KeyboardShown;
    }
}

namespace Android
{
    /// <summary>Platform resource ids (android.R) the app names.</summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
            public const int Text1 = 16908308;
        }

        public sealed class Attribute
        {
            public const int ActionBarSize = 16843499;
            public const int SelectableItemBackground = 16843534;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }

        public sealed class Color
        {
            public const int Transparent = 17170445;
            public const int White = 17170443;
            public const int Black = 17170444;
        }
    }

    public static class Manifest
    {
        public static class Permission
        {
            public const string Internet = "android.permission.INTERNET";
            public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string CallPhone = "android.permission.CALL_PHONE";
        }
    }
}
