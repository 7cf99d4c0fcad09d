using OBDEZA.MobileApps.Utilities.Models;

namespace OBDEZA.MobileApps.Components.Android.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// The portable colour as an Android colour, keeping its alpha.
        /// </summary>
        public static global::Android.Graphics.Color ToPlatformColor(this Color color)
        {
            return global::Android.Graphics.Color.Argb(color.A, color.R, color.G, color.B);
        }
    }
}
