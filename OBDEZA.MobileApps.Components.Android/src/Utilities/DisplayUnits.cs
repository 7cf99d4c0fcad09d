using System;

namespace OBDEZA.MobileApps.Components.Android.Utilities
{
    public static class DisplayUnits
    {
        /// <summary>
        /// Screen pixels to density-independent pixels, e.g. 1080 at scale 3 is 360.
        /// </summary>
        public static int ToDp(int pixels, double scale)
        {
            return scale > 0 ? (int)Math.Round(pixels / scale) : pixels;
        }
    }
}
