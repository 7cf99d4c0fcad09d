using Android.App;
using Android.Arch.Lifecycle;
using Android.Content;
using Java.Interop;
using Acr.UserDialogs;
using Android.Content.PM;
using Autofac;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Utilities;
using Plugin.CurrentActivity;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Droid
{
    [Application(Debuggable = false)]
    public class PaperAppApplication : Android.App.Application, Application.IActivityLifecycleCallbacks, ILifecycleObserver
    {
        /// <summary>
        /// Shared by the trim-memory and resume callbacks: set when the UI is hidden, consumed by
        /// the next activity that resumes.
        /// </summary>
        static bool _wentToBackground;

        IAttentionTimeService _attentionTimeService;
        /// <summary>
        /// Resolved on first use rather than in the constructor, which runs before OnCreate sets up
        /// the app.
        /// </summary>
        IAttentionTimeService AttentionTimeService => _attentionTimeService ??= App.Container.Resolve<IAttentionTimeService>();

        public PaperAppApplication(System.IntPtr handle, Android.Runtime.JniHandleOwnership ownerShip)
            : base(handle, ownerShip)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            
            UserDialogs.Init(this);
            
            RegisterActivityLifecycleCallbacks(this);

            // Process-wide start and stop, unlike the per-activity callbacks, drive the attention
            // time service.
            ProcessLifecycleOwner.Get().Lifecycle.AddObserver(this);

            App.Run();
            App.Initialize();
        }

        public override void OnTerminate()
        {
            base.OnTerminate();

            UnregisterActivityLifecycleCallbacks(this);
        }

        //https://developer.android.com/guide/components/activities/activity-lifecycle#onsaveinstancestate
        public override void OnTrimMemory(TrimMemory level)
        {
            //TrimMemory.UiHidden is a good approximation of the app going into the background. OnActivityStopped does not account
            //for the phone going into the background and coming back as activities are not stopped in that case.
            base.OnTrimMemory(level);

            // Only UiHidden counts as going to the background; other trim levels just pass to the
            // base.
            if (level == TrimMemory.UiHidden)
            {
                _wentToBackground = true;
                
                //A more reliable detection of app going into the background
                App.AppWentToBackground = true;
                //Send close app tracking
                var trackingFactory = App.Container.Resolve<IPaperAppDataLayerFactory>();
                // Queued without awaiting, so this callback never waits on tracking.
                App.Container.Resolve<IEventTracker>().Queue(trackingFactory.BuildCloseApplication()).Forget();
            }
        }

        public void OnActivityCreated(Activity activity, Android.OS.Bundle savedInstanceState)
        {
            //MPS-2914 log crashes when setting orientation to ports on specific phones
            if (App.Container.Resolve<IDeviceInformation>().IsPhone)
            {
                try
                {
                    // This can throw on some phones; the error is logged and the activity goes on
                    // without the lock.
                    activity.RequestedOrientation = ScreenOrientation.Portrait;
                }
                catch (System.Exception ex)
                {
                    //MPS-3283 only occurs on a specific device, with reboot. Do not throw and continue as if suscessfull. Log the error to fix in the future.
                    OBDEZA.MobileApps.Utilities.Diagnostics.Logger.Error("Failed to set orientation", ex.Message, activity.Class.Name);
                }
            }

            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityResumed(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;

            if (_wentToBackground)
            {
                try
                {
                    //Notify activity to check for token changes
                    (activity as Views.Activities.BaseActivity)?.WillEnterForground();
                    StartService(Services.PublicationMaintenanceIntentService.CreateIntent(true));
                }
                finally
                {
                    // Cleared in finally so the foreground work runs at most once per trip to the
                    // background, even if the notification or service start throws.
                    _wentToBackground = false;
                }
            }
        }

        public void OnActivityStarted(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
            // This acts on the current activity, which may not be the one stopping, and skips it
            // while none has been recorded.
            if (App.Container.Resolve<IDeviceInformation>().IsPhone && CrossCurrentActivity.Current.Activity != null)
            {
                try
                {   //MPS-2914 log crashes when setting orientation to ports on specific phones
                
                    CrossCurrentActivity.Current.Activity.RequestedOrientation = ScreenOrientation.Portrait;
                }
                catch (System.Exception ex)
                {
                    OBDEZA.MobileApps.Utilities.Diagnostics.Logger.Error("Failed to set orientation", ex.Message, activity.Class.Name);
                    //MPS-3283. Do not throw as it is the end of ths activity lifecycle anyway.  
                }
            }
        }

        public void OnActivitySaveInstanceState(Activity activity, Android.OS.Bundle outState)
        {
        }
        
        /// <summary>
        /// Export exposes the method to the Java side so the process lifecycle can call it for this
        /// event.
        /// </summary>
        [Lifecycle.Event.OnStart]
        [Export]
        public void AppForegrounded()
        {
            AttentionTimeService.AppForegrounded();
        }

        [Lifecycle.Event.OnStop]
        [Export]
        public void AppBackgrounded()
        {
            AttentionTimeService.AppBackgrounded();
        }
    }
}
