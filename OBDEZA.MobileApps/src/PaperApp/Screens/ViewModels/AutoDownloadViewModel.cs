/*
 * Pairs display text with an AutoDownload preference, both set by the constructor; Preference is a
 * public field, not a property.
 */
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class AutoDownloadViewModel
    {
        public AutoDownloadViewModel(string text, AutoDownload preference)
        {
            Text = text;
            Preference = preference;
        }

        public string Text { get; set; }

        public AutoDownload Preference;
    }
}
