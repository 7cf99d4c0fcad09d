/*
 * Extends the support list preference with a summary text color, which callers can set and only
 * the class can read, and a NegativeButtonVisible flag that defaults to true.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Preferences;
using Android.Util;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class ExtendedListPreference : ListPreference
    {
        public Color? SummaryTextColor { private get; set; }
        public bool NegativeButtonVisible { get; set; } = true;

        public ExtendedListPreference(Context ctx, IAttributeSet attrs) : base(ctx, attrs)
        {
        }
    }
}
