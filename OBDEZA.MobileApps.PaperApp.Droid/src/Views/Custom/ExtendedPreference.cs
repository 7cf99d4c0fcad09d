/*
 * Extends the support preference with optional title and summary text colors, plus
 * NegativeButtonVisible and TouchEnabled flags that are both true by default. The color getters
 * are private, so other code can only set the colors. Each setter stores the value and then calls
 * RefreshUI.
 */
using Android.Content;
using Android.Support.V7.Preferences;
using Android.Util;
using Android.Graphics;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class ExtendedPreference : Preference
    {
        private Color? _titleTextColor;
        private Color? _summaryTextColor;

        public Color? TitleTextColor
        {
            private get => _titleTextColor;
            set
            {
                _titleTextColor = value;
                RefreshUI();
            }
        }

        public Color? SummaryTextColor
        {
            private get => _summaryTextColor;
            set
            {
                _summaryTextColor = value;
                RefreshUI();
            }
        }

        public bool NegativeButtonVisible { get; set; } = true;
        public bool TouchEnabled { get; set; } = true;

        public ExtendedPreference(Context ctx, IAttributeSet attrs) : base(ctx, attrs)
        {
        }

        private void RefreshUI()
        {
        }
    }
}
