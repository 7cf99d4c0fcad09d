// Stand-in for Android's measure/layout traversal, much simplified: sizes follow layout parameters
// (exact, match_parent, wrap_content), padding, margins, LinearLayout stacking and weights, and
// the content size leaf views report. Enough for code that reads Width/Height after a post.
using System;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
    internal static class LayoutPass
    {
        public static void Run(View root)
        {
            var width = Device.ScreenWidth;
            var height = Device.ScreenHeight - Device.StatusBarHeight - (Device.Landscape ? 0 : Device.NavigationBarHeight);
            var p = root.LayoutParameters;
            var w = p == null || p.Width == ViewGroup.LayoutParams.MatchParent ? width : p.Width >= 0 ? p.Width : -1;
            var h = p == null || p.Height == ViewGroup.LayoutParams.MatchParent ? height : p.Height >= 0 ? p.Height : -1;
            Measure(root, w, h, width, height);
            Place(root, 0, 0);
        }

        /// <summary>Measures v: w/h are the exact sizes (-1 = wrap content within maxW/maxH).</summary>
        private static void Measure(View v, int w, int h, int maxW, int maxH)
        {
            if (v.Visibility == ViewStates.Gone)
            {
                Set(v, 0, 0);
                return;
            }
            if (v is ViewGroup g && !(v is AdapterHost))
            {
                var innerMaxW = Math.Max(0, (w >= 0 ? w : maxW) - v.PaddingLeft - v.PaddingRight);
                var innerMaxH = Math.Max(0, (h >= 0 ? h : maxH) - v.PaddingTop - v.PaddingBottom);
                var vertical = g is LinearLayout ll && ll.Orientation == Orientation.Vertical;
                var horizontal = g is LinearLayout ll2 && ll2.Orientation == Orientation.Horizontal;
                int usedMain = 0, maxCross = 0;
                float weightSum = 0;
                foreach (var c in g.Children)
                {
                    var cp = c.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    var m = cp as ViewGroup.MarginLayoutParams;
                    int ml = m?.LeftMargin ?? 0, mr = m?.RightMargin ?? 0, mt = m?.TopMargin ?? 0, mb = m?.BottomMargin ?? 0;
                    var weight = (cp as LinearLayout.LayoutParams)?.Weight ?? 0;
                    // A weighted child only gets a share of the leftover space here when its
                    // main-axis size is 0; a weighted child with a nonzero size is measured as
                    // usual and gets nothing extra, unlike Android's LinearLayout, which also adds
                    // a weighted part of any excess space to such children.
                    if ((vertical || horizontal) && weight > 0 && (vertical ? cp.Height == 0 : cp.Width == 0))
                    {
                        weightSum += weight;
                        continue;
                    }
                    var availW = Math.Max(0, innerMaxW - ml - mr - (horizontal ? usedMain : 0));
                    var availH = Math.Max(0, innerMaxH - mt - mb - (vertical ? usedMain : 0));
                    var cw = cp.Width == ViewGroup.LayoutParams.MatchParent ? availW : cp.Width >= 0 ? cp.Width : -1;
                    var ch = cp.Height == ViewGroup.LayoutParams.MatchParent ? availH : cp.Height >= 0 ? cp.Height : -1;
                    Measure(c, cw, ch, availW, availH);
                    if (vertical)
                    {
                        usedMain += c.MeasuredW == 0 && c.Visibility == ViewStates.Gone ? 0 : c.MeasuredH + mt + mb;
                        maxCross = Math.Max(maxCross, c.MeasuredW + ml + mr);
                    }
                    else if (horizontal)
                    {
                        usedMain += c.MeasuredW + ml + mr;
                        maxCross = Math.Max(maxCross, c.MeasuredH + mt + mb);
                    }
                    else
                    {
                        usedMain = Math.Max(usedMain, c.MeasuredH + mt + mb);
                        maxCross = Math.Max(maxCross, c.MeasuredW + ml + mr);
                    }
                }
                if (weightSum > 0)
                {
                    var remaining = Math.Max(0, (vertical ? innerMaxH : innerMaxW) - usedMain);
                    foreach (var c in g.Children)
                    {
                        var cp = c.LayoutParameters as LinearLayout.LayoutParams;
                        if (cp == null || cp.Weight <= 0 || (vertical ? cp.Height != 0 : cp.Width != 0)) continue;
                        var share = (int)(remaining * cp.Weight / weightSum);
                        if (vertical)
                        {
                            Measure(c, cp.Width == ViewGroup.LayoutParams.MatchParent ? innerMaxW : cp.Width >= 0 ? cp.Width : -1, share, innerMaxW, share);
                            usedMain += share;
                            maxCross = Math.Max(maxCross, c.MeasuredW);
                        }
                        else
                        {
                            Measure(c, share, cp.Height == ViewGroup.LayoutParams.MatchParent ? innerMaxH : cp.Height >= 0 ? cp.Height : -1, share, innerMaxH);
                            usedMain += share;
                            maxCross = Math.Max(maxCross, c.MeasuredH);
                        }
                    }
                }
                int contentW, contentH;
                if (horizontal) { contentW = usedMain; contentH = maxCross; }
                else { contentW = maxCross; contentH = usedMain; }
                Set(v,
                    w >= 0 ? w : Math.Min(maxW, contentW + v.PaddingLeft + v.PaddingRight),
                    h >= 0 ? h : Math.Min(maxH, contentH + v.PaddingTop + v.PaddingBottom));
                return;
            }
            v.MeasureContent(w >= 0 ? w : maxW, out var ww, out var wh);
            Set(v, w >= 0 ? w : Math.Min(maxW, ww), h >= 0 ? h : Math.Min(maxH, wh));
            if (v is AdapterHost host)
                host.MeasureItems(v.MeasuredW, v.MeasuredH);
        }

        /// <summary>Measures a child of an adapter host inside the given box.</summary>
        public static void MeasureChild(View c, int availW, int availH)
        {
            var cp = c.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            var cw = cp.Width == ViewGroup.LayoutParams.MatchParent ? availW : cp.Width >= 0 ? cp.Width : -1;
            var ch = cp.Height == ViewGroup.LayoutParams.MatchParent ? availH : cp.Height >= 0 ? cp.Height : -1;
            Measure(c, cw, ch, availW, availH);
        }

        private static void Set(View v, int w, int h)
        {
            var oldW = v.MeasuredW;
            var oldH = v.MeasuredH;
            v.MeasuredW = Math.Max(0, w);
            v.MeasuredH = Math.Max(0, h);
            v.LayoutValid = true;
            // onSizeChanged runs later, as a posted action on the UI thread, unlike Android, which
            // calls it synchronously during the layout pass when the view's frame changes.
            if (oldW != v.MeasuredW || oldH != v.MeasuredH)
                UiThread.Post(() => v.SizeChanged(v.MeasuredW, v.MeasuredH, oldW, oldH));
        }

        private static void Place(View v, int left, int top)
        {
            v.Left = left;
            v.Top = top;
            if (!(v is ViewGroup g)) return;
            var vertical = g is LinearLayout ll && ll.Orientation == Orientation.Vertical;
            var horizontal = g is LinearLayout ll2 && ll2.Orientation == Orientation.Horizontal;
            var x = v.PaddingLeft;
            var y = v.PaddingTop;
            foreach (var c in g.Children)
            {
                var m = c.LayoutParameters as ViewGroup.MarginLayoutParams;
                int ml = m?.LeftMargin ?? 0, mt = m?.TopMargin ?? 0;
                if (vertical)
                {
                    Place(c, x + ml, y + mt);
                    y += c.MeasuredH + mt + (m?.BottomMargin ?? 0);
                }
                else if (horizontal)
                {
                    Place(c, x + ml, y + mt);
                    x += c.MeasuredW + ml + (m?.RightMargin ?? 0);
                }
                else
                {
                    // Every view group other than LinearLayout puts each child at its padding plus
                    // left and top margins; gravity and RelativeLayout rules are ignored here,
                    // unlike Android, which applies them.
                    Place(c, x + ml, y + mt);
                }
            }
        }
    }

    /// <summary>A view group whose children come from an adapter (lists, pagers): measured as a box.</summary>
    internal interface AdapterHost
    {
        void MeasureItems(int width, int height);
    }
}
