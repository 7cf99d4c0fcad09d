/*
 * Intercepts link navigation in a WebView. Zip-drop URLs load normally; every other URL is
 * cancelled in the WebView and handed to the hyperlink handler, whose resolved action opens a
 * browser, a share sheet or a mail composer. Resolution runs on a background task so the WebView
 * callback returns at once, and exceptions there are logged. FinishedLoading is raised whenever a
 * page finishes loading.
 */
using System;
using Android.Content;
using Android.Webkit;
using Android.Widget;
using Java.Text;
using OBDEZA.MobileApps.Components.Authentication;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Helpers;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using Newtonsoft.Json.Linq;
using Autofac;
using Android.Graphics;
using Android.Views;
using OBDEZA.MobileApps.PaperApp.Resources;
using System.Threading.Tasks;
using Android.App;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities
{
    public class ColumnWebViewClient : WebViewClient
    {
        private readonly Lazy<IHyperlinkHandler> _hyperlinkHandler;
        private readonly Lazy<ContactAndSupportConfig> _contactAndSupportConfig;
        private readonly Lazy<IAuthenticationController> _authenticationController;
        private readonly IAppConfig _appConfig;

        /// <summary>
        /// A settable delegate rather than an event, so assigning it replaces any earlier handler.
        /// It is invoked with null event args.
        /// </summary>
        public EventHandler FinishedLoading { get; set; }

        public ColumnWebViewClient()
        {
            _hyperlinkHandler = App.Container.Resolve<Lazy<IHyperlinkHandler>>();
            _contactAndSupportConfig = App.Container.Resolve<Lazy<ContactAndSupportConfig>>();
            _authenticationController = App.Container.Resolve<Lazy<IAuthenticationController>>();
            _appConfig = App.Container.Resolve<IAppConfig>();
        }

        [Obsolete]
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return OpenUrl(view, url);
        }

        /// <summary>
        /// Both overloads route to OpenUrl, so the older and newer WebView callbacks behave the
        /// same.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return OpenUrl(view, request.Url.ToString());
        }

        private bool OpenUrl(WebView view, string url)
        {
            // Returning false lets the WebView load the URL itself.
            if (_hyperlinkHandler.Value.IsZipDropUrl(url))
            {
                return false;
            }

            // Not awaited. The method returns true before the link action is resolved, so the
            // WebView never navigates to these URLs.
            Task.Run(async () =>
            {
                try
                {
                    var action = await _hyperlinkHandler.Value.GetInternalAppLinkAction(url);
                    switch (action.LinkType)
                    {
                        case InternalLinkType.Regular:
                            // Regular links are opened only when the original URL starts with
                            // "http", compared case-insensitively. Otherwise nothing happens.
                            if (!string.IsNullOrEmpty(url) && url.StartsWith("http", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Utils.OpenWithMHBrowser(action.Body);
                            }
                            break;
                        case InternalLinkType.Share:
                            view.Context.Share(action.Title, action.Body);
                            break;
                        case InternalLinkType.Mail:
                            Utils.OpenWithMHBrowser(action.Body);
                            break;
                        case InternalLinkType.CorrectionMail:
                            // The mail goes to the configured contact address, and its body is
                            // CorrectionUrl followed by the article id and a fixed suffix.
                            view.Context.ComposeMail(new string[] { _contactAndSupportConfig.Value.ContactEmail }, action.Title, 
                                    _contactAndSupportConfig.Value.CorrectionUrl + action.ArticleId + " via de app.");
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });

            return true;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            FinishedLoading?.Invoke(this, null);
        }
    }
}
