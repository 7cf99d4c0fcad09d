/*
 * Shows and hides the toolkit's loading indicator, posting each call through the dispatcher.
 */
using Acr.UserDialogs;

namespace OBDEZA.MobileApps.PaperApp.Droid.Helpers
{
    /// <summary>
    /// The busy indicator, shown only while ShouldShowHud is on.
    /// </summary>
    public class Hud : IHud
    {
        public bool ShouldShowHud { get; set; } = true;

        public void ShowHud(string text = null)
        {
            if (!ShouldShowHud)
                return;
            Dispatcher.Current.BeginInvoke(() => UserDialogs.Instance.ShowLoading(text));
        }

        public void Hide()
        {
            // Hide runs even when ShouldShowHud is off, so an indicator shown earlier still
            // closes.
            Dispatcher.Current.BeginInvoke(() => UserDialogs.Instance.HideLoading());
        }
    }
}
