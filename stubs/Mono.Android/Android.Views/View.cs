// Stand-in for Android's android.view.View and ViewGroup as Xamarin binds them. Views hold their
// state (id, visibility, tag, layout parameters, listeners, children); FindViewById searches the
// tree; Click and friends can be fired by the device (PerformClick). There is no renderer: a simple
// measuring pass gives Width/Height from layout parameters, padding and content.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using AndroidStandIn;

namespace Android.Views
{
    /// <summary>
    /// Views keep plain property state, and their sizes and positions come from LayoutPass, which
    /// runs over the whole tree whenever a view's LayoutValid flag is false. RequestLayout clears
    /// that flag on the view, its ancestors and its subtree. ViewGroup owns the child list and
    /// parent links and passes attach, detach and configuration events down the tree. Posted
    /// actions and the property animator queue their work on UiThread.
    /// </summary>
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public interface IViewParent : IJavaObject
    {
        IViewParent Parent { get; }
        void RequestLayout();
    }

    public interface IViewManager : IJavaObject
    {
        void AddView(View view, ViewGroup.LayoutParams @params);
        void RemoveView(View view);
    }

    public class View : Java.Lang.Object
    {
        private ViewStates _visibility = ViewStates.Visible;
        private ViewGroup.LayoutParams _layoutParams;
        private IOnClickListener _clickListener;
        private bool _attached;
        internal int MeasuredW, MeasuredH;
        internal bool LayoutValid;

        public View(Context context) { Context = context; Id = NoId; }

        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        /// <summary>
        /// defStyleAttr is ignored here, and so is defStyleRes in the four-argument overload;
        /// Android resolves theme and style defaults as well as the XML attributes.
        /// </summary>
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
            ApplyXml(attrs as XmlAttributeSet);
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs, defStyleAttr) { }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Id = NoId; }

        public const int NoId = -1;

        /// <summary>The XML attributes this view was inflated from (null when made in code).</summary>
        internal XmlAttributeSet InflatedFrom { get; private set; }

        private void ApplyXml(XmlAttributeSet attrs)
        {
            if (attrs == null) return;
            InflatedFrom = attrs;
            var id = attrs.Get("id");
            if (id != null) Id = AppResources.ResolveReference(id);
            switch (attrs.Get("visibility"))
            {
                case "gone": _visibility = ViewStates.Gone; break;
                case "invisible": _visibility = ViewStates.Invisible; break;
            }
            var tag = attrs.Get("tag");
            if (tag != null) Tag = new Java.Lang.String(AppResources.ResolveString(tag));
            var cd = attrs.Get("contentDescription");
            if (cd != null) ContentDescription = AppResources.ResolveString(cd);
            var padding = attrs.Get("padding");
            if (padding != null)
            {
                var p = AppResources.DimensionPixels(padding);
                PaddingLeft = PaddingTop = PaddingRight = PaddingBottom = p;
            }
            if (attrs.Get("paddingLeft") != null) PaddingLeft = AppResources.DimensionPixels(attrs.Get("paddingLeft"));
            // paddingStart and paddingEnd always land on left and right, whatever the layout
            // direction; Android resolves them by direction.
            if (attrs.Get("paddingStart") != null) PaddingLeft = AppResources.DimensionPixels(attrs.Get("paddingStart"));
            if (attrs.Get("paddingTop") != null) PaddingTop = AppResources.DimensionPixels(attrs.Get("paddingTop"));
            if (attrs.Get("paddingRight") != null) PaddingRight = AppResources.DimensionPixels(attrs.Get("paddingRight"));
            if (attrs.Get("paddingEnd") != null) PaddingRight = AppResources.DimensionPixels(attrs.Get("paddingEnd"));
            if (attrs.Get("paddingBottom") != null) PaddingBottom = AppResources.DimensionPixels(attrs.Get("paddingBottom"));
            var background = attrs.Get("background");
            if (background != null)
            {
                try
                {
                    _background = background.StartsWith("@drawable/", StringComparison.Ordinal) || background.StartsWith("@mipmap/", StringComparison.Ordinal)
                        ? Drawable.FromResource(AppResources.ResolveReference(background))
                        : new ColorDrawable(new Color(AppResources.ParseColor(background)));
                }
                catch (Exception) { }
            }
            if (attrs.Get("enabled") == "false") Enabled = false;
            if (attrs.Get("clickable") == "true") Clickable = true;
        }

        public Context Context { get; }
        public Resources Resources => Context?.Resources ?? Resources.App;
        public virtual int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public string ContentDescription { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public bool Focusable { get; set; }
        public bool Selected { get; set; }
        public bool Activated { get; set; }
        public float Alpha { get; set; } = 1f;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float Rotation { get; set; }
        public float Elevation { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int PaddingStart => PaddingLeft;
        public int PaddingEnd => PaddingRight;
        public int ScrollX { get; protected set; }
        public int ScrollY { get; protected set; }
        public bool HasFocus { get; private set; }
        /// <summary>
        /// A visible view with no parent counts as shown here, whereas Android also requires the
        /// parent chain to reach an attached window, so a detached view is not shown.
        /// </summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent as View)?.IsShown != false;
        public bool IsAttachedToWindow => _attached;

        public virtual ViewStates Visibility
        {
            get => _visibility;
            set
            {
                if (_visibility == value) return;
                // This stub does not call OnVisibilityChanged; Android calls it when visibility
                // changes.
                _visibility = value;
                RequestLayout();
            }
        }

        public virtual ViewGroup.LayoutParams LayoutParameters
        {
            get => _layoutParams;
            set
            {
                _layoutParams = value ?? throw new Java.Lang.NullPointerException("Layout parameters cannot be null");
                RequestLayout();
            }
        }

        internal void LayoutParametersInternal(ViewGroup.LayoutParams p) => _layoutParams = p;

        private Drawable _background;

        public Drawable Background
        {
            get => _background;
            set => _background = value;
        }

        public void SetBackgroundColor(Color color) => _background = new ColorDrawable(color);

        public void SetBackgroundResource(int resid) => _background = resid == 0 ? null : Drawable.FromResource(resid);

        public void SetBackgroundDrawable(Drawable d) => _background = d;

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
            RequestLayout();
        }

        /// <summary>
        /// Start and end are taken as left and right whatever the layout direction; Android swaps
        /// them for right-to-left layouts.
        /// </summary>
        public void SetPaddingRelative(int start, int top, int end, int bottom) => SetPadding(start, top, end, bottom);

        public IViewParent Parent { get; internal set; }

        public View RootView
        {
            get
            {
                View v = this;
                while (v.Parent is View p) v = p;
                return v;
            }
        }

        public IBinder WindowToken => _attached ? WindowTokenImpl.Instance : null;

        private sealed class WindowTokenImpl : Java.Lang.Object, IBinder
        {
            public static readonly WindowTokenImpl Instance = new WindowTokenImpl();
        }

        // ---- geometry (the stand-in's measuring pass) ----

        private void EnsureLayout()
        {
            if (LayoutValid) return;
            LayoutPass.Run(RootView);
        }

        public int Width
        {
            get { EnsureLayout(); return MeasuredW; }
        }

        public int Height
        {
            get { EnsureLayout(); return MeasuredH; }
        }

        public int MeasuredWidth => Width;
        public int MeasuredHeight => Height;
        public int Left { get; internal set; }
        public int Top { get; internal set; }
        public int Right => Left + Width;
        public int Bottom => Top + Height;

        public float GetX() { EnsureLayout(); return Left + TranslationX; }
        public float GetY() { EnsureLayout(); return Top + TranslationY; }
        public void SetX(float x) { EnsureLayout(); TranslationX = x - Left; }
        public void SetY(float y) { EnsureLayout(); TranslationY = y - Top; }

        /// <summary>Size the view wants for its content when wrap_content (leaf views override).</summary>
        internal virtual void MeasureContent(int maxWidth, out int width, out int height)
        {
            width = PaddingLeft + PaddingRight;
            height = PaddingTop + PaddingBottom;
        }

        public virtual void RequestLayout()
        {
            View v = this;
            while (v != null)
            {
                v.LayoutValid = false;
                v = v.Parent as View;
            }
            InvalidateSubtree(this);
        }

        private static void InvalidateSubtree(View v)
        {
            v.LayoutValid = false;
            if (v is ViewGroup g)
                foreach (var c in g.Children) InvalidateSubtree(c);
        }

        /// <summary>
        /// Both do nothing because nothing is drawn; Android schedules a redraw.
        /// </summary>
        public void Invalidate() { }
        public void PostInvalidate() { }
        public void ForceLayout() => RequestLayout();

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => EnsureLayout();

        public void Layout(int l, int t, int r, int b)
        {
            // Only left and top are stored; right and bottom are ignored, and the size still comes
            // from the measuring pass, whereas Android sets all four edges and derives the size
            // from them.
            Left = l;
            Top = t;
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }

        internal void SizeChanged(int w, int h, int oldw, int oldh) => OnSizeChanged(w, h, oldw, oldh);

        // ---- tree ----

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public View FindViewById(int id)
        {
            if (id == NoId) return null;
            return FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        public View FindViewWithTag(Java.Lang.Object tag)
        {
            if (Tag != null && Tag.Equals(tag)) return this;
            if (this is ViewGroup g)
                foreach (var c in g.Children)
                {
                    var found = c.FindViewWithTag(tag);
                    if (found != null) return found;
                }
            return null;
        }

        public static View Inflate(Context context, int resource, ViewGroup root)
            => LayoutInflater.From(context).Inflate(resource, root);

        // ---- attach / detach ----

        internal void DispatchAttached()
        {
            if (_attached) return;
            _attached = true;
            OnAttachedToWindow();
            if (this is ViewGroup g)
                foreach (var c in g.Children.ToList()) c.DispatchAttached();
        }

        internal void DispatchDetached()
        {
            if (!_attached) return;
            if (this is ViewGroup g)
                foreach (var c in g.Children.ToList()) c.DispatchDetached();
            _attached = false;
            OnDetachedFromWindow();
        }

        internal void DispatchConfigurationChanged(Configuration config)
        {
            OnConfigurationChanged(config);
            if (this is ViewGroup g)
                foreach (var c in g.Children.ToList()) c.DispatchConfigurationChanged(config);
        }

        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }
        protected virtual void OnConfigurationChanged(Configuration newConfig) { }
        protected virtual void OnFinishInflate() { }
        protected virtual void OnVisibilityChanged(View changedView, ViewStates visibility) { }

        internal void FinishInflate() => OnFinishInflate();

        // ---- running on the UI thread ----

        public bool Post(Action action)
        {
            UiThread.Post(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            UiThread.PostDelayed(action, delayMillis);
            return true;
        }

        /// <summary>
        /// Removes nothing and always returns true, whereas Android takes the pending action off
        /// the queue, so a posted or delayed action still runs here.
        /// </summary>
        public bool RemoveCallbacks(Action action) => true;

        // ---- input ----

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public interface IOnLongClickListener : IJavaObject
        {
            bool OnLongClick(View v);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public void SetOnClickListener(IOnClickListener l)
        {
            _clickListener = l;
            Clickable = true;
        }

        public bool HasOnClickListeners => _clickListener != null || Click != null;

        /// <summary>A tap: runs the click listener and Click handlers (the device's "tap").</summary>
        public virtual bool PerformClick()
        {
            var handled = false;
            if (_clickListener != null)
            {
                _clickListener.OnClick(this);
                handled = true;
            }
            var click = Click;
            if (click != null)
            {
                click(this, EventArgs.Empty);
                handled = true;
            }
            return handled;
        }

        public virtual bool PerformLongClick()
        {
            var handler = LongClick;
            if (handler == null) return false;
            var args = new LongClickEventArgs(true);
            handler(this, args);
            return args.Handled;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public event EventHandler<TouchEventArgs> Touch;

        /// <summary>Touch handlers first, then OnTouchEvent (which clicks on the finger's lift).</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            var touch = Touch;
            if (touch != null && Enabled)
            {
                var args = new TouchEventArgs(true, e);
                touch(this, args);
                if (args.Handled) return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            var clickable = Clickable || HasOnClickListeners;
            if (!Enabled) return clickable;
            // Any Up event clicks, wherever it lies; Android clicks only when the press began on
            // the view and stayed within its bounds.
            if (clickable && e.Action == MotionEventActions.Up)
                PerformClick();
            return clickable;
        }

        /// <summary>The device's tap: a finger down and up on the view.</summary>
        public bool Tap()
        {
            if (Visibility != ViewStates.Visible) return false;
            DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, Width / 2f, Height / 2f, 0));
            return DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, Width / 2f, Height / 2f, 0));
        }

        public bool RequestFocus()
        {
            // Always succeeds, even for a view that is not focusable, and leaves other views'
            // focus alone; Android refuses unfocusable views and moves focus away from the
            // previous holder.
            HasFocus = true;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            return true;
        }

        public void ClearFocus()
        {
            if (!HasFocus) return;
            HasFocus = false;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(false));
        }

        // ---- animation ----

        public Android.Views.Animations.Animation Animation { get; private set; }

        public void StartAnimation(Android.Views.Animations.Animation animation)
        {
            Animation = animation;
            animation?.StartOn(this);
        }

        public void ClearAnimation()
        {
            Animation?.Cancel();
            Animation = null;
        }

        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        private MotionEvent() { }

        public MotionEventActions Action { get; private set; }
        public MotionEventActions ActionMasked => Action;
        public float RawX => X;
        public float RawY => Y;
        public float X { get; private set; }
        public float Y { get; private set; }
        public long DownTime { get; private set; }
        public long EventTime { get; private set; }

        public float GetX() => X;
        public float GetY() => Y;

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
            => new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, X = x, Y = y };

        public void Recycle() { }
    }

    /// <summary>View.animate(): applies the target values at the end of the duration.</summary>
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        private readonly View _view;
        private readonly List<Action> _changes = new List<Action>();
        private long _duration = 300;
        private Action _end;

        internal ViewPropertyAnimator(View view)
        {
            _view = view;
            // Android animates the properties gradually from the next frame, but here all target
            // values are applied at once after the duration, and Start and SetStartDelay have no
            // effect. The duration is read when the first posted callback runs, so a SetDuration
            // chained right after Animate() still counts.
            UiThread.Post(() => UiThread.PostDelayed(Run, _duration));
        }

        private void Run()
        {
            foreach (var c in _changes) c();
            _end?.Invoke();
        }

        public ViewPropertyAnimator Alpha(float value) { _changes.Add(() => _view.Alpha = value); return this; }
        public ViewPropertyAnimator TranslationX(float value) { _changes.Add(() => _view.TranslationX = value); return this; }
        public ViewPropertyAnimator TranslationY(float value) { _changes.Add(() => _view.TranslationY = value); return this; }
        public ViewPropertyAnimator ScaleX(float value) { _changes.Add(() => _view.ScaleX = value); return this; }
        public ViewPropertyAnimator ScaleY(float value) { _changes.Add(() => _view.ScaleY = value); return this; }
        public ViewPropertyAnimator SetDuration(long duration) { _duration = duration; return this; }
        public ViewPropertyAnimator SetStartDelay(long delay) { return this; }
        public ViewPropertyAnimator WithEndAction(Action action) { _end = action; return this; }
        public void Start() { }
        public void Cancel() { _changes.Clear(); _end = null; }
    }

    public abstract class ViewGroup : View, IViewParent, IViewManager
    {
        private readonly List<View> _children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal IReadOnlyList<View> Children => _children;

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public int IndexOfChild(View child) => _children.IndexOf(child);

        public void AddView(View child) => AddView(child, -1);

        public void AddView(View child, int index)
        {
            var p = child.LayoutParameters ?? GenerateDefaultLayoutParams();
            AddView(child, index, p);
        }

        public void AddView(View child, int width, int height)
        {
            var p = GenerateDefaultLayoutParams();
            p.Width = width;
            p.Height = height;
            AddView(child, -1, p);
        }

        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child == null)
                throw new Java.Lang.IllegalArgumentException("Cannot add a null child view to a ViewGroup");
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            if (!CheckLayoutParams(@params))
                @params = GenerateLayoutParams(@params);
            child.LayoutParametersInternal(@params);
            if (index < 0 || index > _children.Count) _children.Add(child);
            else _children.Insert(index, child);
            child.Parent = this;
            RequestLayout();
            if (IsAttachedToWindow) child.DispatchAttached();
            OnViewAdded(child);
        }

        protected virtual void OnViewAdded(View child) { }
        protected virtual void OnViewRemoved(View child) { }

        public virtual void RemoveView(View view)
        {
            var index = _children.IndexOf(view);
            if (index >= 0) RemoveViewAt(index);
        }

        public virtual void RemoveViewAt(int index)
        {
            var child = _children[index];
            _children.RemoveAt(index);
            child.Parent = null;
            child.DispatchDetached();
            RequestLayout();
            OnViewRemoved(child);
        }

        /// <summary>Puts the children in the given order (same views), without detaching them.</summary>
        internal void ReorderChildren(List<View> order)
        {
            if (order.Count != _children.Count) return;
            _children.Clear();
            _children.AddRange(order);
        }

        public void RemoveViews(int start, int count)
        {
            for (var i = start + count - 1; i >= start; i--) RemoveViewAt(i);
        }

        public virtual void RemoveAllViews()
        {
            for (var i = _children.Count - 1; i >= 0; i--) RemoveViewAt(i);
        }

        /// <summary>
        /// Android removes the views without requesting a layout; here the call is the same as
        /// RemoveAllViews, which requests a layout after each removal.
        /// </summary>
        public void RemoveAllViewsInLayout() => RemoveAllViews();

        internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in _children)
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        protected virtual bool CheckLayoutParams(LayoutParams p) => p != null;

        protected virtual LayoutParams GenerateLayoutParams(LayoutParams p) => new LayoutParams(p);

        /// <summary>Layout parameters for a child inflated from XML under this parent.</summary>
        internal virtual LayoutParams GenerateLayoutParamsFromXml(XmlAttributeSet attrs)
        {
            var p = GenerateDefaultLayoutParams();
            var generic = new MarginLayoutParams(attrs);
            p.Width = generic.Width;
            p.Height = generic.Height;
            if (p is MarginLayoutParams m)
                m.SetMargins(generic.LeftMargin, generic.TopMargin, generic.RightMargin, generic.BottomMargin);
            return p;
        }

        public bool ClipChildren { get; set; } = true;
        public bool ClipToPadding { get; set; } = true;

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            /// <summary>
            /// A null source gives WrapContent for both sides here; Android fails with a
            /// NullPointerException.
            /// </summary>
            public LayoutParams(LayoutParams source) { Width = source?.Width ?? WrapContent; Height = source?.Height ?? WrapContent; }

            public LayoutParams(Context c, IAttributeSet attrs)
            {
                var a = attrs as XmlAttributeSet;
                // A missing layout_width or layout_height gives WrapContent here; Android throws
                // because both are required.
                Width = ParseSize(a?.Get("layout_width"));
                Height = ParseSize(a?.Get("layout_height"));
            }

            public int Width { get; set; }
            public int Height { get; set; }

            internal static int ParseSize(string value)
            {
                switch (value)
                {
                    case null: return WrapContent;
                    case "match_parent":
                    case "fill_parent": return MatchParent;
                    case "wrap_content": return WrapContent;
                    default: return AppResources.DimensionPixels(value);
                }
            }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m) SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
            }

            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) => ReadMargins(attrs as XmlAttributeSet);

            internal MarginLayoutParams(XmlAttributeSet attrs) : base(null, attrs) => ReadMargins(attrs);

            private void ReadMargins(XmlAttributeSet a)
            {
                if (a == null) return;
                var all = a.Get("layout_margin");
                if (all != null) LeftMargin = TopMargin = RightMargin = BottomMargin = AppResources.DimensionPixels(all);
                if (a.Get("layout_marginLeft") != null) LeftMargin = AppResources.DimensionPixels(a.Get("layout_marginLeft"));
                if (a.Get("layout_marginStart") != null) LeftMargin = AppResources.DimensionPixels(a.Get("layout_marginStart"));
                if (a.Get("layout_marginTop") != null) TopMargin = AppResources.DimensionPixels(a.Get("layout_marginTop"));
                if (a.Get("layout_marginRight") != null) RightMargin = AppResources.DimensionPixels(a.Get("layout_marginRight"));
                if (a.Get("layout_marginEnd") != null) RightMargin = AppResources.DimensionPixels(a.Get("layout_marginEnd"));
                if (a.Get("layout_marginBottom") != null) BottomMargin = AppResources.DimensionPixels(a.Get("layout_marginBottom"));
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            /// <summary>
            /// Start and end margins are plain aliases for left and right here; Android stores them
            /// separately and resolves them by layout direction.
            /// </summary>
            public int MarginStart { get => LeftMargin; set => LeftMargin = value; }
            public int MarginEnd { get => RightMargin; set => RightMargin = value; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

}
