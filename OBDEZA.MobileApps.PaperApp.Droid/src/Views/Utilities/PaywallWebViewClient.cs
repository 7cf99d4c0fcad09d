/*
 * Watches navigation inside a paywall WebView and turns special URLs into events instead of
 * loading them. OpenUrl checks in a fixed order — login, logout, store purchase, mailto, telephone
 * — and the first match raises its event and cancels the navigation. Any other URL loads normally.
 * Page start and finish are reported through LoadingPage and PageLoaded after the base handlers
 * run.
 */
using System;
using Android.Graphics;
using Android.Webkit;
using Java.Text;
using OBDEZA.MobileApps.Components.Authentication;
using OBDEZA.MobileApps.PaperApp.Authorization;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Utils;
using OBDEZA.MobileApps.Utilities;
using Autofac;
using OBDEZA.MobileApps.Utilities.Helpers;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities
{
    public class PaywallWebViewClient : WebViewClient
    {
        private readonly Lazy<IAuthenticationController> _authenticationController;
        private readonly Lazy<IInAppPurchaseHyperlinkHandler> _appPurchaseHyperlinkHandler;
        
        public PaywallWebViewClient()
        {
            _authenticationController = App.Container.Resolve<Lazy<IAuthenticationController>>();
            _appPurchaseHyperlinkHandler = App.Container.Resolve<Lazy<IInAppPurchaseHyperlinkHandler>>();
        }

        public event EventHandler LoginSucces;
        public event EventHandler Logout;
        public event EventHandler<string> BuyInAppPurchase;
        public event EventHandler<string> MailToUrlClicked;
        public event EventHandler<string> TelephoneUrlClicked;
        public event EventHandler PageLoaded;
        public event EventHandler LoadingPage;

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            PageLoaded?.Invoke(this, EventArgs.Empty);
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);

            LoadingPage?.Invoke(this, EventArgs.Empty);
        }

        [Obsolete]
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return OpenUrl(url);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return OpenUrl(request.Url.ToString());
        }

        private bool OpenUrl(string url)
        {
            // Order matters: a URL that matches several checks raises only the first matching
            // event.
            if (_authenticationController.Value.IsLogOnUrl(url))
            {
                LoginSucces?.Invoke(this, EventArgs.Empty);
                return true;
            }

            if (_authenticationController.Value.IsLogOffUrl(url) )
            {
                Logout?.Invoke(this, EventArgs.Empty);
                return true;
            }

            if (WebviewHyperlinkHelper.IsStoreUrl(url))
            {
                // The store URL is reduced to a product id by the in-app purchase handler, which
                // is created on first use.
                BuyInAppPurchase?.Invoke(this, _appPurchaseHyperlinkHandler.Value.GetProductId(url));
                return true;
            }

            if (WebviewHyperlinkHelper.IsMailtoUrl(url))
            {
                // Only the extracted address is passed on, not the full mailto URL.
                var mailaddress = WebviewHyperlinkHelper.GetMailAddress(url);
                MailToUrlClicked?.Invoke(this, mailaddress);
                return true;
            }

            if (WebviewHyperlinkHelper.IsTelephoneUrl(url))
            {
                var telephoneNumber = WebviewHyperlinkHelper.GetTelephoneAddress(url);
                TelephoneUrlClicked?.Invoke(this, telephoneNumber);
                return true;
            }

            // False lets the WebView navigate to the URL itself.
            return false;
        }
    }
}
