using Android.Support.V7.App;
using Android.Views;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Interfaces;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    /// <summary>
    /// Base of the app's screens. The application calls WillEnterForground on the screen that
    /// resumes after the app was in the background. The action bar's home (up) button closes the
    /// screen unless the screen handles it itself.
    /// </summary>
    public class BaseActivity : AppCompatActivity
    {
        public virtual void WillEnterForground()
        {
            App.AppWentToBackground = false;
            (this as IRefreshable)?.Refresh();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
