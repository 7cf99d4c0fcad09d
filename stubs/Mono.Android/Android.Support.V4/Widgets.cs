// Stand-in for the Android support library's ViewPager/PagerAdapter, DrawerLayout and
// SwipeRefreshLayout (Android.Support.V4.View/Widget as Xamarin binds them). The pager keeps the
// current page and its neighbours (OffscreenPageLimit) instantiated through the adapter; the device
// swipes it. The drawer layout opens and closes its drawer child and tells its listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidStandIn;

namespace Android.Support.V4.View
{
    /// <summary>
    /// ViewPager keeps the current page and up to OffscreenPageLimit neighbours on each side
    /// instantiated through its PagerAdapter, destroying pages that fall outside that window on
    /// each selection or data change and re-marking the current one as primary. DrawerLayout keeps
    /// the open drawer children in a set and tells its listeners and events of each opening or
    /// closing. SwipeRefreshLayout raises Refresh when pulled while enabled.
    /// </summary>
    public static class GravityCompat
    {
        public const int Start = 8388611;
        public const int End = 8388613;
        public const int RelativeLayoutDirection = 8388608;
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        internal event Action Changed;

        protected PagerAdapter() { }

        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            => throw new Java.Lang.UnsupportedOperationException("Required method instantiateItem was not overridden");

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            => throw new Java.Lang.UnsupportedOperationException("Required method destroyItem was not overridden");

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;

        public virtual string GetPageTitleFormatted(int position) => null;

        public virtual float GetPageWidth(int position) => 1f;

        public virtual void StartUpdate(ViewGroup container) { }

        public virtual void FinishUpdate(ViewGroup container) { }

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }

        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public class ViewPager : ViewGroup, IAdapterHostPager
    {
        private PagerAdapter _adapter;
        private readonly Dictionary<int, Java.Lang.Object> _items = new Dictionary<int, Java.Lang.Object>();
        private int _current;
        private int _offscreen = 1;

        public ViewPager(Context context) : base(context) { }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public class PageScrolledEventArgs : EventArgs
        {
            public PageScrolledEventArgs(int position, float positionOffset, int positionOffsetPixels)
            {
                Position = position;
                PositionOffset = positionOffset;
                PositionOffsetPixels = positionOffsetPixels;
            }

            public int Position { get; }
            public float PositionOffset { get; }
            public int PositionOffsetPixels { get; }
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public class PageScrollStateChangedEventArgs : EventArgs
        {
            public PageScrollStateChangedEventArgs(int state) { State = state; }
            public int State { get; }
        }

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
            void OnPageScrollStateChanged(int state);
        }

        private readonly List<IOnPageChangeListener> _listeners = new List<IOnPageChangeListener>();

        public event EventHandler<PageScrolledEventArgs> PageScrolled;
        public event EventHandler<PageSelectedEventArgs> PageSelected;
        public event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => _listeners.Add(listener);
        public void RemoveOnPageChangeListener(IOnPageChangeListener listener) => _listeners.Remove(listener);
        public void ClearOnPageChangeListeners() => _listeners.Clear();

        public bool PagingEnabled { get; set; } = true;

        public int OffscreenPageLimit
        {
            get => _offscreen;
            set
            {
                _offscreen = Math.Max(1, value);
                Populate();
            }
        }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null)
                {
                    _adapter.Changed -= DataSetChanged;
                    foreach (var pair in _items.ToList())
                        _adapter.DestroyItem(this, pair.Key, pair.Value);
                    _items.Clear();
                }
                _adapter = value;
                _current = 0;
                if (_adapter != null)
                {
                    _adapter.Changed += DataSetChanged;
                    Populate();
                }
            }
        }

        public int CurrentItem
        {
            get => _current;
            set => SetCurrentItem(value, true);
        }

        /// <summary>
        /// Ignores smoothScroll and moves to the page at once, raising the settling (2) and idle
        /// (0) states synchronously around the selection, where Android scrolls over time when
        /// smoothScroll is true.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0) return;
            item = Math.Max(0, Math.Min(_adapter.Count - 1, item));
            if (item == _current && _items.Count > 0) return;
            Raise(l => l.OnPageScrollStateChanged(2), () => PageScrollStateChanged?.Invoke(this, new PageScrollStateChangedEventArgs(2)));
            _current = item;
            Populate();
            Raise(l => l.OnPageSelected(item), () => PageSelected?.Invoke(this, new PageSelectedEventArgs(item)));
            Raise(l => l.OnPageScrolled(item, 0f, 0), () => PageScrolled?.Invoke(this, new PageScrolledEventArgs(item, 0f, 0)));
            Raise(l => l.OnPageScrollStateChanged(0), () => PageScrollStateChanged?.Invoke(this, new PageScrollStateChangedEventArgs(0)));
        }

        private void Raise(Action<IOnPageChangeListener> listener, Action evt)
        {
            foreach (var l in _listeners.ToList()) listener(l);
            evt();
        }

        /// <summary>The device's swipe: left shows the next page, right the previous one.</summary>
        public bool Swipe(bool left)
        {
            if (_adapter == null || !PagingEnabled) return false;
            var target = _current + (left ? 1 : -1);
            if (target < 0 || target >= _adapter.Count) return false;
            SetCurrentItem(target, true);
            return true;
        }

        private void DataSetChanged()
        {
            if (_adapter == null) return;
            foreach (var pair in _items.ToList())
            {
                var pos = _adapter.GetItemPosition(pair.Value);
                if (pos == PagerAdapter.PositionNone || pair.Key >= _adapter.Count)
                {
                    _items.Remove(pair.Key);
                    _adapter.DestroyItem(this, pair.Key, pair.Value);
                }
            }
            if (_current >= _adapter.Count) _current = Math.Max(0, _adapter.Count - 1);
            Populate();
        }

        private void Populate()
        {
            if (_adapter == null) return;
            var count = _adapter.Count;
            var first = Math.Max(0, _current - _offscreen);
            var last = Math.Min(count - 1, _current + _offscreen);
            _adapter.StartUpdate(this);
            foreach (var pair in _items.Where(p => p.Key < first || p.Key > last).ToList())
            {
                _items.Remove(pair.Key);
                _adapter.DestroyItem(this, pair.Key, pair.Value);
            }
            for (var i = first; i <= last; i++)
            {
                if (!_items.ContainsKey(i))
                    _items[i] = _adapter.InstantiateItem(this, i);
            }
            if (_items.TryGetValue(_current, out var primary))
                _adapter.SetPrimaryItem(this, _current, primary);
            _adapter.FinishUpdate(this);
        }

        /// <summary>The child view showing the current page (what the device prints).</summary>
        internal Android.Views.View CurrentPageView
        {
            get
            {
                if (_adapter == null || !_items.TryGetValue(_current, out var item)) return null;
                return Children.FirstOrDefault(c => _adapter.IsViewFromObject(c, item));
            }
        }

        Android.Views.View IAdapterHostPager.CurrentPage => CurrentPageView;
        int IAdapterHostPager.PageCount => _adapter?.Count ?? 0;
        int IAdapterHostPager.PageIndex => _current;

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams();

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams();

        internal override ViewGroup.LayoutParams GenerateLayoutParamsFromXml(XmlAttributeSet attrs) => new LayoutParams();

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams() : base(MatchParent, MatchParent) { }
            public bool IsDecor { get; set; }
        }
    }
}

namespace AndroidStandIn
{
    /// <summary>What the device needs of a pager: the page on screen, the count, the index.</summary>
    internal interface IAdapterHostPager
    {
        Android.Views.View CurrentPage { get; }
        int PageCount { get; }
        int PageIndex { get; }
    }
}

namespace Android.Support.V4.Widget
{
    using GravityCompat = Android.Support.V4.View.GravityCompat;

    public class DrawerLayout : ViewGroup
    {
        private readonly List<IDrawerListener> _listeners = new List<IDrawerListener>();
        private readonly HashSet<Android.Views.View> _open = new HashSet<Android.Views.View>();

        public DrawerLayout(Context context) : base(context) { }

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public DrawerLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }

        protected DrawerLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public const int LockModeUnlocked = 0;
        public const int LockModeLockedClosed = 1;
        public const int LockModeLockedOpen = 2;

        public interface IDrawerListener : IJavaObject
        {
            void OnDrawerClosed(Android.Views.View drawerView);
            void OnDrawerOpened(Android.Views.View drawerView);
            void OnDrawerSlide(Android.Views.View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }

        public class DrawerOpenedEventArgs : EventArgs
        {
            public DrawerOpenedEventArgs(Android.Views.View drawerView) { DrawerView = drawerView; }
            public Android.Views.View DrawerView { get; }
        }

        public class DrawerClosedEventArgs : EventArgs
        {
            public DrawerClosedEventArgs(Android.Views.View drawerView) { DrawerView = drawerView; }
            public Android.Views.View DrawerView { get; }
        }

        public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;
        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;

        public int LockMode { get; private set; }

        /// <summary>
        /// Only stores the mode, unlike Android, which also closes the drawers for
        /// LockModeLockedClosed and opens them for LockModeLockedOpen.
        /// </summary>
        public void SetDrawerLockMode(int lockMode) => LockMode = lockMode;

        public void AddDrawerListener(IDrawerListener listener) => _listeners.Add(listener);

        public void RemoveDrawerListener(IDrawerListener listener) => _listeners.Remove(listener);

        public void SetDrawerListener(IDrawerListener listener)
        {
            _listeners.Clear();
            if (listener != null) _listeners.Add(listener);
        }

        private static int GravityOf(Android.Views.View child)
            => (int)((child.LayoutParameters as LayoutParams)?.Gravity ?? 0);

        /// <summary>A drawer is a child with layout_gravity start/left/end/right.</summary>
        internal bool IsDrawerView(Android.Views.View child)
        {
            var g = GravityOf(child);
            return g == GravityCompat.Start || g == GravityCompat.End || g == 3 || g == 5;
        }

        private Android.Views.View FindDrawer(int gravity)
        {
            var side = gravity == GravityCompat.End || gravity == 5 ? "end" : "start";
            return Children.FirstOrDefault(c =>
            {
                var g = GravityOf(c);
                return side == "start" ? g == GravityCompat.Start || g == 3 : g == GravityCompat.End || g == 5;
            });
        }

        internal IEnumerable<Android.Views.View> VisibleChildren => Children.Where(c => !IsDrawerView(c) || _open.Contains(c));

        public void OpenDrawer(int gravity) => OpenDrawer(FindDrawer(gravity) ?? throw new Java.Lang.IllegalArgumentException("No drawer view found with gravity " + gravity));

        /// <summary>
        /// Opens at once and accepts any view, returning quietly for null, unlike Android, which
        /// animates the slide and throws IllegalArgumentException for a view that is not a sliding
        /// drawer.
        /// </summary>
        public void OpenDrawer(Android.Views.View drawerView)
        {
            if (drawerView == null || !_open.Add(drawerView)) return;
            foreach (var l in _listeners.ToList())
            {
                l.OnDrawerStateChanged(2);
                l.OnDrawerSlide(drawerView, 1f);
                l.OnDrawerOpened(drawerView);
                l.OnDrawerStateChanged(0);
            }
            DrawerOpened?.Invoke(this, new DrawerOpenedEventArgs(drawerView));
        }

        /// <summary>
        /// A gravity with no drawer is silently ignored here, unlike Android, which throws
        /// IllegalArgumentException as OpenDrawer(int) does.
        /// </summary>
        public void CloseDrawer(int gravity)
        {
            var drawer = FindDrawer(gravity);
            if (drawer != null) CloseDrawer(drawer);
        }

        public void CloseDrawer(Android.Views.View drawerView)
        {
            if (drawerView == null || !_open.Remove(drawerView)) return;
            foreach (var l in _listeners.ToList())
            {
                l.OnDrawerStateChanged(2);
                l.OnDrawerSlide(drawerView, 0f);
                l.OnDrawerClosed(drawerView);
                l.OnDrawerStateChanged(0);
            }
            DrawerClosed?.Invoke(this, new DrawerClosedEventArgs(drawerView));
        }

        public void CloseDrawers()
        {
            foreach (var d in _open.ToList()) CloseDrawer(d);
        }

        public bool IsDrawerOpen(int gravity)
        {
            var d = FindDrawer(gravity);
            return d != null && _open.Contains(d);
        }

        public bool IsDrawerOpen(Android.Views.View drawer) => _open.Contains(drawer);

        public bool IsDrawerVisible(int gravity) => IsDrawerOpen(gravity);

        /// <summary>The device's "menu": toggles the start drawer.</summary>
        internal bool ToggleStartDrawer()
        {
            var d = FindDrawer(GravityCompat.Start) ?? Children.FirstOrDefault(IsDrawerView);
            if (d == null) return false;
            if (_open.Contains(d)) CloseDrawer(d);
            else OpenDrawer(d);
            return true;
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);

        internal override ViewGroup.LayoutParams GenerateLayoutParamsFromXml(XmlAttributeSet attrs) => new LayoutParams(Context, attrs);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, int gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { if (source is LayoutParams l) Gravity = l.Gravity; }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                var g = (attrs as XmlAttributeSet)?.Get("layout_gravity");
                Gravity = g == "start" ? GravityCompat.Start : g == "end" ? GravityCompat.End : g == "left" ? 3 : g == "right" ? 5 : 0;
            }
            public int Gravity { get; set; }
        }
    }

    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected SwipeRefreshLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler Refresh;

        /// <summary>
        /// Only stores the flag, unlike Android, which also shows or hides the refresh spinner.
        /// </summary>
        public bool Refreshing { get; set; }

        /// <summary>
        /// Empty body: the colours are dropped, unlike Android, which applies them to the refresh
        /// spinner.
        /// </summary>
        public void SetColorSchemeResources(params int[] colorResIds) { }

        /// <summary>The device's pull-to-refresh (swipe down).</summary>
        internal void PullToRefresh()
        {
            if (!Enabled) return;
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}
