using Android.Content;
using OBDEZA.MobileApps.PaperApp.Droid.Services;

namespace OBDEZA.MobileApps.PaperApp.Droid.Background
{
    /// <summary>
    /// Starts the publication maintenance in its background service.
    /// </summary>
    public static class BackgroundMaintenance
    {
        public static void Start(Context context, bool fromPush)
        {
            context.StartService(PublicationMaintenanceIntentService.CreateIntent(fromPush));
        }
    }
}
