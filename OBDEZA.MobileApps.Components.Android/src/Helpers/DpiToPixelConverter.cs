using Android.Content;
using Android.Util;

namespace OBDEZA.MobileApps.Components.Android.Helpers
{
    public static class DpiToPixelConverter
    {
        /// <summary>
        /// Density-independent pixels to screen pixels for the context's display, e.g. 16 on a
        /// density-3 screen gives 48.
        /// </summary>
        public static int DpiToPixel(int dpi, Context context)
        {
            return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dpi, context.Resources.DisplayMetrics);
        }
    }
}
