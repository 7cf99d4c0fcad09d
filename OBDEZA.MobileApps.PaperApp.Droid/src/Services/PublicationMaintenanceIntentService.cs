using System;
using Android.App;
using Android.Content;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Droid.Services
{
    /// <summary>
    /// Runs the publication maintenance (clean-up, automatic downloads, update check) off the UI
    /// thread, on start, on return to the foreground and when a push asks for it.
    /// </summary>
    [Service(Exported = false)]
    public class PublicationMaintenanceIntentService : IntentService
    {
        private const string FromPushKey = "FromPush";

        public PublicationMaintenanceIntentService() : base(nameof(PublicationMaintenanceIntentService))
        {
        }

        public static Intent CreateIntent(bool fromPush)
        {
            var intent = new Intent(Application.Context, typeof(PublicationMaintenanceIntentService));
            intent.PutExtra(FromPushKey, fromPush);
            return intent;
        }

        protected override void OnHandleIntent(Intent intent)
        {
            var fromPush = intent?.GetBooleanExtra(FromPushKey, false) ?? false;
            try
            {
                App.Container.Resolve<IPublicationMaintenanceService>().PerformPublicationMaintenance(fromPush).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Publication maintenance failed");
            }
        }
    }
}
