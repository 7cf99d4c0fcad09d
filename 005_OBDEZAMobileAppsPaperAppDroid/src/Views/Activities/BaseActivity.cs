using Android.Support.V7.App;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Interfaces;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    /// <summary>
    /// Base of the app's screens. The application calls WillEnterForground on the screen that
    /// resumes after the app was in the background.
    /// </summary>
    public class BaseActivity : AppCompatActivity
    {
        public virtual void WillEnterForground()
        {
            App.AppWentToBackground = false;
            (this as IRefreshable)?.Refresh();
        }
    }
}
