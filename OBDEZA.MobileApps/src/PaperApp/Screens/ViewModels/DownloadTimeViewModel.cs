/*
 * Pairs display text with a DownloadTime value; ToString returns the text, so anything rendering
 * items through ToString shows the label.
 */
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class DownloadTimeViewModel
    {
        public DownloadTimeViewModel(string text, DownloadTime time)
        {
            Text = text;
            Time = time;
        }

        public string Text { get; set; }

        public DownloadTime Time { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
