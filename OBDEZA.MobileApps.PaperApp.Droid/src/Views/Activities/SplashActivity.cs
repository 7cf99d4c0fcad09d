using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.PaperApp.Advertisement;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Extensions;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    /// <summary>
    /// The launcher. A first run goes to the introduction; any other start shows the day's splash
    /// ad (when there is one) for its duration, or until skipped, and then the main screen.
    /// </summary>
    [Activity(MainLauncher = true, NoHistory = true)]
    public class SplashActivity : BaseActivity
    {
        private const int DefaultAdMilliseconds = 3000;

        private readonly IFirstRunSetting _firstRunSetting;
        private readonly Lazy<SplashAdContainerController> _splashAdController;
        private readonly Lazy<IPushNotificationManager> _pushNotificationManager;
        private ImageView _adImage;
        private TextView _skip;
        private AdInfo _ad;
        private bool _continued;

        public SplashActivity()
        {
            _firstRunSetting = App.Container.Resolve<IFirstRunSetting>();
            _splashAdController = App.Container.Resolve<Lazy<SplashAdContainerController>>();
            _pushNotificationManager = App.Container.Resolve<Lazy<IPushNotificationManager>>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (_firstRunSetting.IsFirstRun)
            {
                _firstRunSetting.IsFirstRun = false;
                // The push segments' defaults become the device's tags on the first start.
                try
                {
                    _pushNotificationManager.Value.UpdateAllSegments(true);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "Push segments could not be set on first run");
                }

                StartActivity(typeof(FirstRunActivity));
                Finish();
                return;
            }

            SetContentView(Resource.Layout.Splash);
            _adImage = FindViewById<ImageView>(Resource.Id.Splash_AdImage);
            _skip = FindViewById<TextView>(Resource.Id.Splash_Skip);
            _skip.Text = DisplayValues.Close;
            _skip.Visibility = ViewStates.Gone;
            _skip.Click += OnSkipClicked;
            _adImage.Click += OnAdClicked;

            ShowSplashAd().ContinueWith(t => Logger.Error(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        private async Task ShowSplashAd()
        {
            AdInfo ad = null;
            try
            {
                ad = await _splashAdController.Value.GetSplashAd();
            }
            catch (Exception ex)
            {
                Logger.Warning(ex, "Splash ad not available");
            }

            if (ad == null || IsFinishing)
            {
                RunOnUiThread(ContinueToMain);
                return;
            }

            var ratio = await _adImage.FetchOrLoadFromCache(ad.ImageUri);
            if (ratio <= 0)
            {
                RunOnUiThread(ContinueToMain);
                return;
            }

            _ad = ad;
            RunOnUiThread(() =>
            {
                _skip.Visibility = ViewStates.Visible;
                _splashAdController.Value.SplashAdShown(ad.TrackerHref);
            });

            // The ad service gives the duration in milliseconds.
            var milliseconds = ad.Duration > 0 ? ad.Duration : DefaultAdMilliseconds;
            await Task.Delay(milliseconds);
            RunOnUiThread(ContinueToMain);
        }

        private void OnSkipClicked(object sender, EventArgs e)
        {
            ContinueToMain();
        }

        private void OnAdClicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_ad?.ClicksHref))
            {
                Utils.OpenWithMHBrowser(_ad.ClicksHref);
            }
        }

        private void ContinueToMain()
        {
            if (_continued || IsFinishing)
                return;
            _continued = true;
            StartActivity(typeof(MainActivity));
            Finish();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_skip != null)
                _skip.Click -= OnSkipClicked;
            if (_adImage != null)
                _adImage.Click -= OnAdClicked;
        }
    }
}
