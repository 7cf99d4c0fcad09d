namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Interfaces
{
    /// <summary>
    /// A screen whose content goes stale while the app is in the background and is reloaded when
    /// the app comes back.
    /// </summary>
    public interface IRefreshable
    {
        void Refresh();
    }
}
