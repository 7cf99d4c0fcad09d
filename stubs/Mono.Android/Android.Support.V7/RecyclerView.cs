// Stand-in for the Android support library's RecyclerView (Android.Support.V7.Widget as Xamarin
// binds it). It binds the items in its visible window through the adapter (creating, reusing and
// recycling view holders by view type) and keeps their item views as its children; the device
// scrolls it a page at a time, which moves the window and calls the scroll listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidStandIn;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup, AdapterHost
    {
        private Adapter _adapter;
        private LayoutManager _layout;
        private readonly List<OnScrollListener> _scrollListeners = new List<OnScrollListener>();
        private readonly List<ItemDecoration> _decorations = new List<ItemDecoration>();
        private readonly List<ViewHolder> _bound = new List<ViewHolder>();
        private readonly Dictionary<int, List<ViewHolder>> _pool = new Dictionary<int, List<ViewHolder>>();
        private int _first;
        private bool _dirty;
        private bool _posted;

        public const int NoPosition = -1;
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        public RecyclerView(Context context) : base(context) { }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }

        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool HasFixedSize { get; private set; }
        public bool NestedScrollingEnabled { get; set; } = true;
        public int ScrollState { get; private set; }

        public void SetHasFixedSize(bool hasFixedSize) => HasFixedSize = hasFixedSize;

        public void SetAdapter(Adapter adapter)
        {
            if (_adapter == adapter) return;
            if (_adapter != null)
            {
                RecycleAll();
                _pool.Clear();
                _adapter.Hosts.Remove(this);
                _adapter.OnDetachedFromRecyclerView(this);
            }
            _adapter = adapter;
            _first = 0;
            if (_adapter != null)
            {
                _adapter.Hosts.Add(this);
                _adapter.OnAttachedToRecyclerView(this);
                MarkDirty();
            }
        }

        public Adapter GetAdapter() => _adapter;

        public void SetLayoutManager(LayoutManager layout)
        {
            if (_layout != null) _layout.Recycler = null;
            _layout = layout;
            if (_layout != null) _layout.Recycler = this;
            MarkDirty();
        }

        public LayoutManager GetLayoutManager() => _layout;

        /// <summary>
        /// Ignored: the animator is not stored and no item change is animated, unlike the support
        /// library.
        /// </summary>
        public void SetItemAnimator(Java.Lang.Object animator) { }

        /// <summary>
        /// Decorations are kept in a list but never asked for offsets or drawn, unlike the support
        /// library, which applies GetItemOffsets to each child's layout.
        /// </summary>
        public void AddItemDecoration(ItemDecoration decor) => _decorations.Add(decor);

        public void RemoveItemDecoration(ItemDecoration decor) => _decorations.Remove(decor);

        public void AddOnScrollListener(OnScrollListener listener) => _scrollListeners.Add(listener);

        public void RemoveOnScrollListener(OnScrollListener listener) => _scrollListeners.Remove(listener);

        public void ClearOnScrollListeners() => _scrollListeners.Clear();

        internal bool IsHorizontal => (_layout as LinearLayoutManager)?.Orientation == Horizontal;

        /// <summary>The items the window shows, decided from sizes: the view's extent over one item's.</summary>
        internal int VisibleCount
        {
            get
            {
                var count = _adapter?.ItemCount ?? 0;
                if (count == 0) return 0;
                var extent = IsHorizontal ? Device.ScreenWidth : Device.ScreenHeight;
                var p = LayoutParameters;
                if (p != null && (IsHorizontal ? p.Width : p.Height) > 0) extent = IsHorizontal ? p.Width : p.Height;
                var item = ItemExtent;
                var span = (_layout as GridLayoutManager)?.SpanCount ?? 1;
                var visible = item <= 0 ? 4 : (int)Math.Ceiling((double)extent / item) * span;
                return Math.Max(1, Math.Min(count, visible));
            }
        }

        private int ItemExtent
        {
            get
            {
                var holder = _bound.FirstOrDefault();
                if (holder == null) return 0;
                var lp = holder.ItemView.LayoutParameters;
                var fixedSize = lp == null ? -1 : IsHorizontal ? lp.Width : lp.Height;
                var m = lp as MarginLayoutParams;
                var margins = m == null ? 0 : IsHorizontal ? m.LeftMargin + m.RightMargin : m.TopMargin + m.BottomMargin;
                if (fixedSize > 0) return fixedSize + margins;
                return (IsHorizontal ? holder.ItemView.Width : holder.ItemView.Height) + margins;
            }
        }

        internal int FirstVisible => _adapter == null || _adapter.ItemCount == 0 ? NoPosition : _first;

        internal int LastVisible => _adapter == null || _adapter.ItemCount == 0 ? NoPosition : Math.Min(_adapter.ItemCount - 1, _first + VisibleCount - 1);

        internal void MarkDirty()
        {
            _dirty = true;
            RequestLayout();
            if (_posted) return;
            _posted = true;
            UiThread.Post(() =>
            {
                _posted = false;
                if (_dirty) Rebind();
            });
        }

        /// <summary>Binds the visible window: holders keep their position when they can, others come from the pool or the adapter.</summary>
        internal void Rebind()
        {
            _dirty = false;
            if (_adapter == null || _layout == null)
            {
                RecycleAll();
                return;
            }
            var count = _adapter.ItemCount;
            if (_first >= count) _first = Math.Max(0, count - 1);
            var wanted = new List<int>();
            var visible = VisibleCount;
            for (var i = _first; i < Math.Min(count, _first + visible); i++) wanted.Add(i);

            var keep = new Dictionary<int, ViewHolder>();
            foreach (var h in _bound.ToList())
            {
                if (wanted.Contains(h.Position) && !keep.ContainsKey(h.Position) && _adapter.GetItemViewType(h.Position) == h.ItemViewType)
                    keep[h.Position] = h;
                else
                    Recycle(h);
            }
            _bound.Clear();
            foreach (var position in wanted)
            {
                if (!keep.TryGetValue(position, out var holder))
                {
                    var type = _adapter.GetItemViewType(position);
                    if (_pool.TryGetValue(type, out var pooled) && pooled.Count > 0)
                    {
                        holder = pooled[pooled.Count - 1];
                        pooled.RemoveAt(pooled.Count - 1);
                    }
                    else
                    {
                        holder = _adapter.OnCreateViewHolder(this, type);
                        if (holder == null) throw new Java.Lang.IllegalStateException("OnCreateViewHolder returned null");
                        holder.ItemViewType = type;
                    }
                }
                holder.Owner = this;
                holder.OldPosition = holder.Position;
                holder.Position = position;
                _adapter.OnBindViewHolder(holder, position);
                _bound.Add(holder);
                if (holder.ItemView.Parent is ViewGroup oldParent && oldParent != this)
                    oldParent.RemoveView(holder.ItemView);
                if (holder.ItemView.Parent == null)
                {
                    var lp = holder.ItemView.LayoutParameters;
                    AddView(holder.ItemView, lp is LayoutParams ? lp : new LayoutParams(lp ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)));
                }
                if (!holder.Attached)
                {
                    holder.Attached = true;
                    _adapter.OnViewAttachedToWindow(holder);
                }
            }
            ReorderChildren(_bound.Select(h => h.ItemView).ToList());
            // The window size depends on the first item's size: bind again once if it grew.
            if (wanted.Count < Math.Min(count - _first, VisibleCount))
                MarkDirty();
        }

        private void RemoveAllViewsQuietly()
        {
            for (var i = ChildCount - 1; i >= 0; i--) RemoveViewAt(i);
        }

        private void Recycle(ViewHolder h)
        {
            if (h.Attached)
            {
                h.Attached = false;
                _adapter?.OnViewDetachedFromWindow(h);
            }
            if (h.ItemView.Parent == this) RemoveView(h.ItemView);
            _adapter?.OnViewRecycled(h);
            h.Position = NoPosition;
            if (!_pool.TryGetValue(h.ItemViewType, out var list)) _pool[h.ItemViewType] = list = new List<ViewHolder>();
            list.Add(h);
        }

        private void RecycleAll()
        {
            foreach (var h in _bound.ToList()) Recycle(h);
            _bound.Clear();
            RemoveAllViewsQuietly();
        }

        internal IReadOnlyList<ViewHolder> BoundHolders => _bound;

        public ViewHolder FindViewHolderForAdapterPosition(int position)
        {
            if (_dirty) Rebind();
            return _bound.FirstOrDefault(h => h.Position == position);
        }

        public ViewHolder FindViewHolderForLayoutPosition(int position) => FindViewHolderForAdapterPosition(position);

        public ViewHolder GetChildViewHolder(Android.Views.View child) => _bound.FirstOrDefault(h => h.ItemView == child);

        public int GetChildAdapterPosition(Android.Views.View child) => GetChildViewHolder(child)?.Position ?? NoPosition;

        public void ScrollToPosition(int position) => MoveWindow(position, false);

        public void SmoothScrollToPosition(int position) => MoveWindow(position, true);

        public void ScrollBy(int x, int y)
        {
            var item = Math.Max(1, ItemExtent);
            // Scrolls in whole items: the pixel distance is divided by one item's extent and
            // truncated, so with 48-pixel items ScrollBy(0, 100) moves the window two items and
            // ScrollBy(0, 40) not at all, whereas the support library scrolls by exact pixels.
            var delta = (IsHorizontal ? x : y) / item;
            MoveWindow(_first + delta, true);
        }

        /// <summary>The device's swipe: forward (left/up) shows the next page of items, back the previous.</summary>
        public bool Swipe(bool forward)
        {
            if (_adapter == null) return false;
            var page = Math.Max(1, VisibleCount);
            var target = forward ? _first + page : _first - page;
            var max = Math.Max(0, _adapter.ItemCount - page);
            target = Math.Max(0, Math.Min(max, target));
            if (target == _first) return false;
            MoveWindow(target, true);
            return true;
        }

        private void MoveWindow(int first, bool notifyScroll)
        {
            if (_adapter == null) return;
            var old = _first;
            _first = Math.Max(0, Math.Min(Math.Max(0, _adapter.ItemCount - 1), first));
            Rebind();
            if (!notifyScroll || old == _first) return;
            var delta = (_first - old) * Math.Max(1, ItemExtent);
            // A smooth scroll jumps at once here: listeners see Dragging, one OnScrolled with the
            // whole distance, then Idle, never the Settling state or the many small steps the
            // support library reports while animating.
            SetScrollState(ScrollStateDragging);
            foreach (var l in _scrollListeners.ToList())
                l.OnScrolled(this, IsHorizontal ? delta : 0, IsHorizontal ? 0 : delta);
            SetScrollState(ScrollStateIdle);
        }

        private void SetScrollState(int state)
        {
            ScrollState = state;
            foreach (var l in _scrollListeners.ToList()) l.OnScrollStateChanged(this, state);
        }

        void AdapterHost.MeasureItems(int width, int height)
        {
            foreach (var h in _bound)
                LayoutPass.MeasureChild(h.ItemView, IsHorizontal ? width : width, IsHorizontal ? height : height);
        }

        internal override void MeasureContent(int maxWidth, out int width, out int height)
        {
            width = maxWidth;
            height = 0;
            foreach (var h in _bound)
            {
                var lp = h.ItemView.LayoutParameters;
                var ih = lp != null && lp.Height > 0 ? lp.Height : (int)(48 * Device.Density);
                height = IsHorizontal ? Math.Max(height, ih) : height + ih;
            }
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);

        internal override ViewGroup.LayoutParams GenerateLayoutParamsFromXml(XmlAttributeSet attrs) => new LayoutParams(Context, attrs);

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            foreach (var h in _bound)
            {
                if (!h.Attached) continue;
                h.Attached = false;
                _adapter?.OnViewDetachedFromWindow(h);
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            foreach (var h in _bound)
            {
                if (h.Attached) continue;
                h.Attached = true;
                _adapter?.OnViewAttachedToWindow(h);
            }
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            internal ViewHolder Holder { get; set; }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Hosts = new List<RecyclerView>();

            protected Adapter() { }

            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position) => 0;

            public virtual long GetItemId(int position) => NoPosition;

            public bool HasStableIds { get; set; }

            public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView) { }

            public virtual void OnDetachedFromRecyclerView(RecyclerView recyclerView) { }

            public virtual void OnViewAttachedToWindow(Java.Lang.Object holder) { }

            public virtual void OnViewDetachedFromWindow(Java.Lang.Object holder) { }

            public virtual void OnViewRecycled(Java.Lang.Object holder) { }

            private void Changed()
            {
                foreach (var h in Hosts.ToList()) h.MarkDirty();
            }

            /// <summary>
            /// Every notification marks the whole window dirty and rebinds it, ignoring positions
            /// and ranges, with none of the per-item handling or animations of the support library.
            /// </summary>
            public void NotifyDataSetChanged() => Changed();
            public void NotifyItemChanged(int position) => Changed();
            public void NotifyItemChanged(int position, Java.Lang.Object payload) => Changed();
            public void NotifyItemInserted(int position) => Changed();
            public void NotifyItemRemoved(int position) => Changed();
            public void NotifyItemMoved(int fromPosition, int toPosition) => Changed();
            public void NotifyItemRangeChanged(int positionStart, int itemCount) => Changed();
            public void NotifyItemRangeInserted(int positionStart, int itemCount) => Changed();
            public void NotifyItemRangeRemoved(int positionStart, int itemCount) => Changed();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(Android.Views.View itemView)
            {
                ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException("itemView may not be null");
            }

            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public Android.Views.View ItemView { get; }
            internal RecyclerView Owner { get; set; }
            internal int Position { get; set; } = NoPosition;
            internal bool Attached { get; set; }
            /// <summary>
            /// Both report the bound position, with no difference while updates are pending as the
            /// support library has.
            /// </summary>
            public int AdapterPosition => Position;
            public int LayoutPosition => Position;
            public int OldPosition { get; internal set; } = NoPosition;
            public int ItemViewType { get; internal set; }
            public long ItemId => Owner?._adapter?.GetItemId(Position) ?? NoPosition;
            /// <summary>
            /// Stored only: Recycle pools a holder even when this is false, unlike the support
            /// library, which keeps such a holder out of the pool.
            /// </summary>
            public bool IsRecyclable { get; set; } = true;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            protected LayoutManager() { }

            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            internal RecyclerView Recycler { get; set; }

            public int ItemCount => Recycler?._adapter?.ItemCount ?? 0;

            public int ChildCount => Recycler?.ChildCount ?? 0;

            public Android.Views.View GetChildAt(int index) => Recycler?.GetChildAt(index);

            public Android.Views.View FindViewByPosition(int position) => Recycler?.FindViewHolderForAdapterPosition(position)?.ItemView;

            public virtual bool CanScrollHorizontally() => false;

            public virtual bool CanScrollVertically() => false;

            public virtual void ScrollToPosition(int position) => Recycler?.ScrollToPosition(position);
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            protected OnScrollListener() { }

            protected OnScrollListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }

            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            public virtual void GetItemOffsets(Android.Graphics.Rect outRect, Android.Views.View view, RecyclerView parent, State state) { }
        }

        public class State : Java.Lang.Object
        {
            public int ItemCount { get; internal set; }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
            ReverseLayout = reverseLayout;
        }

        protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Orientation { get; set; }
        /// <summary>
        /// ReverseLayout and StackFromEnd are stored, but the window always binds items in
        /// ascending order from its first position.
        /// </summary>
        public bool ReverseLayout { get; set; }
        public bool StackFromEnd { get; set; }

        public override bool CanScrollHorizontally() => Orientation == Horizontal;

        public override bool CanScrollVertically() => Orientation == Vertical;

        public int FindFirstVisibleItemPosition() => Recycler?.FirstVisible ?? RecyclerView.NoPosition;

        /// <summary>
        /// Gives the same as FindFirstVisibleItemPosition, whereas the support library skips a
        /// partly visible first item.
        /// </summary>
        public int FindFirstCompletelyVisibleItemPosition() => FindFirstVisibleItemPosition();

        public int FindLastVisibleItemPosition() => Recycler?.LastVisible ?? RecyclerView.NoPosition;

        /// <summary>
        /// Gives the same as FindLastVisibleItemPosition, whereas the support library skips a
        /// partly visible last item.
        /// </summary>
        public int FindLastCompletelyVisibleItemPosition() => FindLastVisibleItemPosition();

        /// <summary>
        /// The offset is ignored: the item becomes first in the window, whereas the support library
        /// places it offset pixels from the start edge.
        /// </summary>
        public void ScrollToPositionWithOffset(int position, int offset) => ScrollToPosition(position);
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }

        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout) { SpanCount = spanCount; }

        public int SpanCount { get; set; }
    }
}
