// Stand-in for Android's android.widget layouts (FrameLayout, LinearLayout, RelativeLayout,
// GridLayout, ScrollView, HorizontalScrollView) as Xamarin binds them: children and the layout
// parameters each layout gives them; positions come from the stand-in's simple measuring pass.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    internal static class GravityParser
    {
        /// <summary>
        /// Android also accepts tokens such as fill_vertical, fill_horizontal and clip_vertical;
        /// this parser drops them and any other unknown token without error.
        /// </summary>
        public static GravityFlags Parse(string value)
        {
            if (string.IsNullOrEmpty(value)) return GravityFlags.NoGravity;
            var result = GravityFlags.NoGravity;
            foreach (var part in value.Split('|'))
            {
                switch (part.Trim())
                {
                    case "center": result |= GravityFlags.Center; break;
                    case "center_vertical": result |= GravityFlags.CenterVertical; break;
                    case "center_horizontal": result |= GravityFlags.CenterHorizontal; break;
                    case "left": result |= GravityFlags.Left; break;
                    case "right": result |= GravityFlags.Right; break;
                    case "top": result |= GravityFlags.Top; break;
                    case "bottom": result |= GravityFlags.Bottom; break;
                    case "start": result |= GravityFlags.Start; break;
                    case "end": result |= GravityFlags.End; break;
                    case "fill": result |= GravityFlags.Fill; break;
                }
            }
            return result;
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);

        internal override ViewGroup.LayoutParams GenerateLayoutParamsFromXml(XmlAttributeSet attrs) => new LayoutParams(Context, attrs);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                // A missing layout_gravity gives NoGravity (0) here, while Android leaves
                // FrameLayout children at unspecified gravity (-1).
                Gravity = GravityParser.Parse((attrs as XmlAttributeSet)?.Get("layout_gravity"));
            }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public LinearLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            var a = attrs as XmlAttributeSet;
            if (a?.Get("orientation") == "vertical") Orientation = Orientation.Vertical;
            Gravity = GravityParser.Parse(a?.Get("gravity"));
            if (float.TryParse(a?.Get("weightSum"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var ws)) WeightSum = ws;
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        private Orientation _orientation = Orientation.Horizontal;

        public Orientation Orientation
        {
            get => _orientation;
            set { _orientation = value; RequestLayout(); }
        }

        public GravityFlags Gravity { get; set; }
        public float WeightSum { get; set; } = -1;

        /// <summary>
        /// Unlike Android, this neither adds default start and top bits to a gravity that lacks
        /// them nor requests a new layout.
        /// </summary>
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
            => Orientation == Orientation.Horizontal
                ? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent)
                : new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);

        internal override ViewGroup.LayoutParams GenerateLayoutParamsFromXml(XmlAttributeSet attrs) => new LayoutParams(Context, attrs);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is LayoutParams l) { Weight = l.Weight; Gravity = l.Gravity; }
            }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                var a = attrs as XmlAttributeSet;
                if (float.TryParse(a?.Get("layout_weight"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var w)) Weight = w;
                // A missing layout_gravity sets 0 here, replacing the -1 default below, whereas
                // Android keeps -1 when the attribute is absent.
                Gravity = GravityParser.Parse(a?.Get("layout_gravity"));
            }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; } = (GravityFlags)(-1);
        }
    }

    public enum LayoutRules
    {
        LeftOf = 0,
        RightOf = 1,
        Above = 2,
        Below = 3,
        AlignBaseline = 4,
        AlignLeft = 5,
        AlignTop = 6,
        AlignRight = 7,
        AlignBottom = 8,
        AlignParentLeft = 9,
        AlignParentTop = 10,
        AlignParentRight = 11,
        AlignParentBottom = 12,
        CenterInParent = 13,
        CenterHorizontal = 14,
        CenterVertical = 15,
        StartOf = 16,
        EndOf = 17,
        AlignStart = 18,
        AlignEnd = 19,
        AlignParentStart = 20,
        AlignParentEnd = 21,
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        /// <summary>
        /// The defStyleRes argument is dropped here; Android passes it on to the base view.
        /// </summary>
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr) { }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public GravityFlags Gravity { get; set; }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);

        internal override ViewGroup.LayoutParams GenerateLayoutParamsFromXml(XmlAttributeSet attrs) => new LayoutParams(Context, attrs);

        public new class LayoutParams : MarginLayoutParams
        {
            private readonly int[] _rules = new int[22];
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            /// <summary>
            /// No layout_below, layout_alignParent* or other rule attributes are read from XML, so
            /// rules exist only when added in code.
            /// </summary>
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public void AddRule(LayoutRules verb) => _rules[(int)verb] = -1;
            public void AddRule(LayoutRules verb, int subject) => _rules[(int)verb] = subject;
            public void RemoveRule(LayoutRules verb) => _rules[(int)verb] = 0;
            public int[] GetRules() => (int[])_rules.Clone();
        }
    }

    public class GridLayout : ViewGroup
    {
        public const int Undefined = int.MinValue;

        public GridLayout(Context context) : base(context) { }

        /// <summary>
        /// Only columnCount and rowCount are read; Android also reads orientation and
        /// useDefaultMargins from XML.
        /// </summary>
        public GridLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var a = attrs as XmlAttributeSet;
            if (int.TryParse(a?.Get("columnCount"), out var cc)) ColumnCount = cc;
            if (int.TryParse(a?.Get("rowCount"), out var rc)) RowCount = rc;
        }

        protected GridLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ColumnCount { get; set; } = Undefined;
        public int RowCount { get; set; } = Undefined;
        public bool UseDefaultMargins { get; set; }
        public GridOrientation Orientation { get; set; } = GridOrientation.Horizontal;

        public enum GridOrientation { Horizontal = 0, Vertical = 1 }

        public class Alignment : Java.Lang.Object
        {
            internal Alignment(string name) { Name = name; }
            internal string Name { get; }
            public override string ToString() => Name;
        }

        public class Spec : Java.Lang.Object
        {
            internal Spec(int start, int size, Alignment alignment, float weight)
            {
                Start = start;
                Size = size;
                Alignment = alignment;
                Weight = weight;
            }

            internal int Start { get; }
            internal int Size { get; }
            internal Alignment Alignment { get; }
            internal float Weight { get; }
            public override string ToString() => $"Spec[{Start}, {Size}, {Alignment}]";
        }

        // Xamarin names the Java statics TOP/BOTTOM/LEFT/RIGHT/BASELINE "...Alighment".
        public static Alignment TopAlighment { get; } = new Alignment("TOP");
        public static Alignment BottomAlighment { get; } = new Alignment("BOTTOM");
        public static Alignment LeftAlighment { get; } = new Alignment("LEFT");
        public static Alignment RightAlighment { get; } = new Alignment("RIGHT");
        public static Alignment BaselineAlighment { get; } = new Alignment("BASELINE");
        public static Alignment Start { get; } = new Alignment("START");
        public static Alignment End { get; } = new Alignment("END");
        public static Alignment Center { get; } = new Alignment("CENTER");
        public static Alignment Fill { get; } = new Alignment("FILL");

        public static Spec InvokeSpec(int start) => new Spec(start, 1, null, 0);
        public static Spec InvokeSpec(int start, int size) => new Spec(start, size, null, 0);
        public static Spec InvokeSpec(int start, Alignment alignment) => new Spec(start, 1, alignment, 0);
        public static Spec InvokeSpec(int start, int size, Alignment alignment) => new Spec(start, size, alignment, 0);
        public static Spec InvokeSpec(int start, float weight) => new Spec(start, 1, null, weight);
        public static Spec InvokeSpec(int start, int size, float weight) => new Spec(start, size, null, weight);

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams();

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);

        internal override ViewGroup.LayoutParams GenerateLayoutParamsFromXml(XmlAttributeSet attrs) => new LayoutParams(Context, attrs);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams() : this(InvokeSpec(Undefined), InvokeSpec(Undefined)) { }
            public LayoutParams(Spec rowSpec, Spec columnSpec) : base(WrapContent, WrapContent)
            {
                RowSpec = rowSpec;
                ColumnSpec = columnSpec;
            }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                RowSpec = (source as LayoutParams)?.RowSpec ?? InvokeSpec(Undefined);
                ColumnSpec = (source as LayoutParams)?.ColumnSpec ?? InvokeSpec(Undefined);
            }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                RowSpec = InvokeSpec(Undefined);
                // Android reads layout_row, layout_column, their spans and layout_gravity here;
                // this stub leaves both specs undefined.
                ColumnSpec = InvokeSpec(Undefined);
            }
            public Spec RowSpec { get; set; }
            public Spec ColumnSpec { get; set; }
            /// <summary>
            /// Empty in this stub; Android sets the alignment of both specs from the gravity.
            /// </summary>
            public void SetGravity(GravityFlags gravity) { }
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Android clamps the scroll position to the child's bounds; this stub stores any values,
        /// negative or too large.
        /// </summary>
        public void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }

        /// <summary>
        /// Jumps at once, with no animation as in Android.
        /// </summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);

        public bool FullScroll(FocusSearchDirection direction)
        {
            ScrollY = direction == FocusSearchDirection.Down ? Math.Max(0, (GetChildAt(0)?.Height ?? 0) - Height) : 0;
            return true;
        }
    }

    public enum FocusSearchDirection
    {
        Backward = 1,
        Forward = 2,
        Left = 17,
        Up = 33,
        Right = 66,
        Down = 130,
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }

        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Only the lower bound of x is clamped; Android clamps x to the child's width and ignores
        /// y.
        /// </summary>
        public void ScrollTo(int x, int y) { ScrollX = Math.Max(0, x); ScrollY = y; }

        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);

        public bool FullScroll(FocusSearchDirection direction)
        {
            ScrollX = direction == FocusSearchDirection.Right ? Math.Max(0, (GetChildAt(0)?.Width ?? 0) - Width) : 0;
            return true;
        }
    }
}
