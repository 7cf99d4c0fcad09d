/*
 * Shows the paywall web page in an ExtendedWebView, whose PaywallWebViewClient raises C# events
 * that the activity handles: login, logout, in-app purchase, page-load progress, and mail or
 * telephone links. CreateIntent passes the publication date as a "yyyy-MM-dd" extra. OnCreate uses
 * it to build the paywall URL, and the purchase handler parses it back into a DateTime. The caller
 * learns the outcome through SetResult: Ok with InAppPurchaseKey after a successful purchase, Ok
 * with ZipCodeChangedKey after a cookie login, or Canceled on close, on back with no web history,
 * or on a failed login. Every handler attached in OnCreate is detached in OnDestroy before the web
 * view is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using OBDEZA.MobileApps.Components.Android.Views;
using OBDEZA.MobileApps.Components.Authentication;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Components.Tracking.UI;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.PaperApp.Authorization;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Interfaces;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities;
using OBDEZA.MobileApps.PaperApp.InAppPurchase.Models;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Services.Helpers;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using Plugin.InAppBilling;
using Log = Android.Util.Log;
using PaperAppResources = OBDEZA.MobileApps.PaperApp.Resources;
using IEventTracker = OBDEZA.MobileApps.Components.Tracking.IEventTracker;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class PaywallActivity : BaseActivity
    {
        private readonly IConnectivity _connectivity;
        private readonly IViewTracker _viewTracker;
        private readonly IAuthenticationHelperStore _authStore;
        private readonly Lazy<IAuthenticationController> _authenticationController;
        private readonly Lazy<IPurchaseManager> _purchaseManager;
        private readonly Lazy<IEventTracker> _eventTracker;
        private readonly Lazy<IPaperAppDataLayerFactory> _dataLayerFactory;
        private readonly Lazy<IDialogService> _alert;
        private readonly Lazy<ICitySetting> _citySetting;
        private readonly SignInWithCookiesBridge _signInWithCookiesBridge;
        /// <summary>
        /// True until the first PageLoaded hides the spinner, so later navigations inside the page
        /// show no spinner.
        /// </summary>
        private bool _initialLoad;
        private string _publicationDate;

        /// <summary>
        /// These are public so that callers can use the request code and read the result extras set
        /// by this activity.
        /// </summary>
        public const int PayWallRequestCode = 8048;
        public const string InAppPurchaseKey = "in_app_purchase";
        public const string ZipCodeChangedKey = "zip_code_changed";
        /// <summary>
        /// Intent extra key shared by CreateIntent, which writes it, and OnCreate, which reads it.
        /// </summary>
        private const string PublicationDate = "PublicationDate";
        private ExtendedWebView _webview;
        private ProgressBar _progress;
        private TextView _close;
        private PaywallWebViewClient _client;

        /// <summary>
        /// Services wrapped in Lazy are created only when their Value is first read, and the others
        /// are resolved right away.
        /// </summary>
        public PaywallActivity()
        {
            _eventTracker = App.Container.Resolve<Lazy<IEventTracker>>();
            _authenticationController = App.Container.Resolve<Lazy<IAuthenticationController>>();
            _connectivity = App.Container.Resolve<IConnectivity>();
            _purchaseManager = App.Container.Resolve<Lazy<IPurchaseManager>>();
            _viewTracker = App.Container.Resolve<IViewTracker>();
            _dataLayerFactory = App.Container.Resolve<Lazy<IPaperAppDataLayerFactory>>();
            _alert = App.Container.Resolve<Lazy<IDialogService>>();
            _citySetting = App.Container.Resolve<Lazy<ICitySetting>>();
            _authStore = App.Container.Resolve<IAuthenticationHelperStore>();
            _signInWithCookiesBridge = App.Container.Resolve<SignInWithCookiesBridge>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Paywall);
            // Null when the activity was not started through CreateIntent, in which case a
            // purchase attempt is refused and logged.
            _publicationDate = Intent.GetStringExtra(PublicationDate);
            _initialLoad = true;
            _close = FindViewById<TextView>(Resource.Id.Paywall_Close);
            _close.Click += Close_Click;
            _progress = FindViewById<ProgressBar>(Resource.Id.Paywall_Progress);
            _webview = FindViewById<ExtendedWebView>(Resource.Id.Paywall_WebView);
            _client = new PaywallWebViewClient();
            _client.LoginSucces += OnClientLoginSucces;
            _client.Logout += OnClientLogout;
            _client.BuyInAppPurchase += OnClientBuyInAppPurchase;
            _client.PageLoaded += OnClientPageLoaded;
            _client.LoadingPage += OnClientLoadingPage;
            _client.MailToUrlClicked += OnClientMailToUrlClicked;
            _client.TelephoneUrlClicked += OnClientTelephoneUrlClicked;
            _webview.SetWebViewClient(_client);
            _webview.Settings.JavaScriptEnabled = true;
            // Both calls are fire-and-forget: OnCreate returns without waiting for the URL to be
            // built or the view to be tracked.
            _LoadPaperWall().Forget();
            _viewTracker.TrackView(_dataLayerFactory.Value.BuildPaywall()).Forget();
        }

        /// <summary>
        /// Builds the paywall context from the publication date, awaits the URL from the
        /// authentication controller, then loads it on the UI thread through the dispatcher. On any
        /// exception, the error is logged and no page is loaded.
        /// </summary>
        private async Task _LoadPaperWall()
        {
            NameValueCollection parameter;
            string url;

            try
            {
                parameter = Authorization.PaywallHelper.BuildPaywallContext(_publicationDate);
                url = await _authenticationController.Value.BuildPaywallUrl(parameter);
                var paywallUrl = url;

                // The null-conditional covers the case where the activity was destroyed and
                // _webview set to null while the URL was awaited.
                Dispatcher.Current.BeginInvoke(() => { _webview?.LoadUrl(paywallUrl); });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void Close_Click(object sender, EventArgs e)
        {
            // An explicit close is tracked and reported to the caller as Canceled.
            _eventTracker.Value.Track(_dataLayerFactory.Value.BuildPayWallClose()).Forget();
            SetResult(Result.Canceled);
            Finish();
        }

        private void OnClientTelephoneUrlClicked(object sender, string telephoneAddress)
        {
            this.DialNumber(telephoneAddress);
        }

        private void OnClientMailToUrlClicked(object sender, string mailAddress)
        {
            this.ComposeMail(new[] { mailAddress }, null, null);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Activity results are forwarded to the InAppBilling plugin, which needs them to
            // finish a purchase started from this activity.
            InAppBillingImplementation.HandleActivityResult(requestCode, resultCode, data);
        }

        private void OnClientLoadingPage(object sender, EventArgs e)
        {
            // The spinner appears only during the initial load, and the close button is hidden
            // while it shows.
            if (_progress.Visibility != ViewStates.Visible && _initialLoad)
            {
                _close.Visibility = ViewStates.Gone; 
                _progress.Visibility = ViewStates.Visible;
            }
        }

        private void OnClientPageLoaded(object sender, EventArgs e)
        {
            // Acts only while the spinner is visible, so repeated PageLoaded events after the
            // first one change nothing.
            if (_progress.Visibility != ViewStates.Gone)
            {
                _initialLoad = false;
                _progress.Visibility = ViewStates.Gone;
                _close.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// This is async void because it is an event handler, so the catch must take every
        /// exception, or it would escape to the UI thread.
        /// </summary>
        private async void OnClientBuyInAppPurchase(object sender, string productId)
        {
            try
            {
                // The exact format matches what CreateIntent writes. A missing or differently
                // formatted date skips the purchase and logs error code A61 with the date and
                // product.
                if (DateTime.TryParseExact(_publicationDate, "yyyy-MM-dd", CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out var publicationDate))
                {
                    var result = await _purchaseManager.Value.Buy(productId, publicationDate);
                    // Only success closes the activity, with Ok and InAppPurchaseKey set to true.
                    // After a failure the paywall stays open so the user can try again.
                    if (result.Success)
                    {
                        var intent = new Intent();
                        intent.PutExtra(PaywallActivity.InAppPurchaseKey, true);
                        SetResult(Result.Ok, intent);
                        Finish();
                    }
                    else
                    {
                        Logger.Error("In app purchase failed.",
                            new Dictionary<string, string>
                            {
                                ["Product id"] = productId,
                                ["Status"] = result?.ErrorStatus.ToString() ?? "",
                                ["Message"] = result?.ErrorMessage ?? ""
                            });
                    }
                }
                else
                {
                    Logger.ErrorWithErrorCode("A61", _publicationDate, productId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void OnClientLogout(object sender, EventArgs e)
        {
            // Finishes without SetResult, so the caller receives the default Canceled result.
            _authenticationController.Value.Logout();
            _alert.Value.ShowAlert(string.Empty, PaperAppResources.DisplayValues.Account_LogoutSucces, "Ok");
            Finish();
        }

        private async void OnClientLoginSucces(object sender, EventArgs e)
        {
            // Interaction is never turned back on, because both branches below end in Finish.
            _webview.InteractionEnabled = false;

            if (await _authenticationController.Value.AuthenticateWithCookies(_authStore.GetAuthenticationInformation()))
            {
                var zipcodechanged = false;

                // The zip code is synced only when editions are enabled. An exception here is
                // logged, and the login still counts as a success.
                if (FeatureSwitchConfig.EditionsEnabled)
                {
                    try
                    {
                        var account = await _authenticationController.Value.GetUserAccount();
                        // A null account gives a null zip code. For example, a stored "1000" and
                        // an account zip of "2000" make zipcodechanged true and overwrite the
                        // stored value with "2000".
                        zipcodechanged = _citySetting.Value.ZipCode != account?.ZipCode;
                        _citySetting.Value.ZipCode = account?.ZipCode;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                }

                _alert.Value.ShowAlert(string.Empty, PaperAppResources.DisplayValues.Account_LoginSucces, "Ok");
                var intent = new Intent();
                intent.PutExtra(ZipCodeChangedKey, zipcodechanged);
                SetResult(Result.Ok, intent);
            }
            else
            {
                // A failed cookie authentication shows the user message from the A02 warning and
                // reports Canceled.
                var error = Logger.WarningWithErrorCode("A02", null);
                _alert.Value.ShowAlert(string.Empty, error.UserMessage, "Ok");
                SetResult(Result.Canceled);
            }

            Finish();
        }

        public override void OnBackPressed()
        {
            // Back first walks the web view's own history and leaves the activity only when there
            // is no history left.
            if (_webview.CanGoBack())
                _webview.GoBack();
            else
            {
                SetResult(Result.Canceled);
                base.OnBackPressed();
            }
        }

        public static Intent CreateIntent(bool resultRequested, DateTime publicationDate)
        {
            var intent = new Intent(Application.Context, typeof(PaywallActivity));
            // Written in the same "yyyy-MM-dd" form that OnCreate stores and the purchase handler
            // parses.
            intent.PutExtra(PublicationDate, publicationDate.ToString("yyyy-MM-dd"));
            return intent;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            _close.Click -= Close_Click;

            // The client handlers are detached so the client no longer points back at this
            // destroyed activity.
            if (_client != null)
            {
                _client.LoginSucces -= OnClientLoginSucces;
                _client.Logout -= OnClientLogout;
                _client.BuyInAppPurchase -= OnClientBuyInAppPurchase;
                _client.PageLoaded -= OnClientPageLoaded;
                _client.LoadingPage -= OnClientLoadingPage;
                _client.MailToUrlClicked -= OnClientMailToUrlClicked;
                _client.TelephoneUrlClicked -= OnClientTelephoneUrlClicked;
                _client = null;
            }

            _webview.DestroyAndClean();
            _webview = null;
        }
    }
}
