using Android.Graphics;

namespace OBDEZA.MobileApps.PaperApp.Droid.Extensions
{
    public static class BitmapExtensions
    {
        /// <summary>
        /// Width divided by height, e.g. 0.75 for 600 by 800; 0 for an empty bitmap.
        /// </summary>
        public static float GetAspectRatio(this Bitmap bitmap)
        {
            if (bitmap == null || bitmap.Height == 0)
                return 0;
            return (float)bitmap.Width / bitmap.Height;
        }
    }
}
