using Android.Content;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;

namespace OBDEZA.MobileApps.Components.Android.Views
{
    /// <summary>
    /// A drawer layout whose drawer spans the whole width of the screen instead of the platform's
    /// fixed maximum, so the side menu can be laid out like a full page.
    /// </summary>
    public class FullWidthDrawerLayout : DrawerLayout
    {
        public FullWidthDrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            StretchDrawers();
        }

        /// <summary>
        /// Every child after the first (the content) is a drawer; it is given the full width.
        /// </summary>
        private void StretchDrawers()
        {
            for (var i = 1; i < ChildCount; i++)
            {
                var drawer = GetChildAt(i);
                var layoutParameters = drawer?.LayoutParameters;
                if (layoutParameters != null)
                {
                    layoutParameters.Width = ViewGroup.LayoutParams.MatchParent;
                    drawer.LayoutParameters = layoutParameters;
                }
            }
        }
    }
}
