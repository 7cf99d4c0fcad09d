using System;
using OBDEZA.MobileApps.Components.Helpers;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Services.Sharing;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    public class InternalHyperlinkHandler : IHyperlinkHandler
    {
        private readonly ISocialShareService _socialShareService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IAuthenticationConfiguration _authenticationConfiguration;
        private readonly IAppConfig _appConfig;
        private readonly IConnectivity _connectivity;
        private readonly IEventTracker _eventTracker;
        private readonly IPaperAppDataLayerFactory _paperAppDataLayerFactory;
        private readonly IDialogService _dialogServiceService;

        public InternalHyperlinkHandler(ISocialShareService socialShareService,
                                        IAuthenticationService authenticationService,
                                        IAuthenticationConfiguration authenticationConfiguration,
                                        IAppConfig appConfig,
                                        IConnectivity connectivity,
                                        IEventTracker eventTracker,
                                        IPaperAppDataLayerFactory paperAppDataLayerFactory,
                                        IDialogService dialogServiceService)
        {
            _socialShareService = socialShareService;
            _authenticationService = authenticationService;
            _authenticationConfiguration = authenticationConfiguration;
            _appConfig = appConfig;
            _connectivity = connectivity;
            _eventTracker = eventTracker;
            _paperAppDataLayerFactory = paperAppDataLayerFactory;
            _dialogServiceService = dialogServiceService;
        }

        public async Task<InternalLinkAction> GetInternalAppLinkAction(string uri)
        {
            try
            {
                // Thrown on purpose to reach the catch block, so empty input shows the
                // technical-error alert and returns None.
                if (string.IsNullOrEmpty(uri)) throw new NullReferenceException("Url cannot be null or empty");

                if (uri.StartsWith("#", StringComparison.OrdinalIgnoreCase))
                {
                    return new InternalLinkAction(InternalLinkType.None);
                }

                if (Uri.IsWellFormedUriString(uri, UriKind.Absolute) && uri.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    // Each supported URL is tested as a substring of the link. A null list skips
                    // the header.
                    if(_appConfig.SupportedWebsiteUrls != null && _appConfig.SupportedWebsiteUrls.Any(uri.Contains))
                        uri = uri.AddHeaderForInternalLink();

                    return new InternalLinkAction(InternalLinkType.NavigateExternalLink)
                    {
                        Body = uri,
                    };
                }

                var parts = uri.Split('?');

                if (parts.Length >=2)
                {
                    return await BuildNativeAppLinkAction(parts,uri).ConfigureAwait(false);
                }

                // A share link without a query ends up here and gets the sharing-unavailable
                // alert.
                if (uri.Contains("paper://share", StringComparison.OrdinalIgnoreCase))
                {
                    _dialogServiceService.ShowAlert(DisplayValues.SharingNotAvailable, DisplayValues.SharingNotAvailableMessage, "Ok");
                }

                return new InternalLinkAction(InternalLinkType.None);

            }
            catch (Exception e)
            {
                Logger.ErrorWithErrorCode("G01", e, uri);
                _dialogServiceService.ShowAlert(string.Empty, DisplayValues.TechnicalError_message, "Ok");
                return new InternalLinkAction(InternalLinkType.None);
            }
        }

        /// <summary>
        /// Lowercasing first makes the check case-insensitive, so "ZipDrop=True" also matches.
        /// </summary>
        public bool IsZipDropUrl(string uri)
        {
            return !string.IsNullOrEmpty(uri) && uri.ToLower().Contains("zipdrop=true");
        }

        private async Task<InternalLinkAction> BuildNativeAppLinkAction(string[] parts, string uri)
        {
            // Each '&' pair is split on '='. The key is the text before the first '=', and the
            // value is the next segment, or null when there is no '='. "articleId=12&title=Hi"
            // gives {articleId: 12, title: Hi}. A repeated key makes ToDictionary throw, and the
            // outer catch handles it.
            var articleInfo = parts[1].Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : null);
            //if we detect a share action
            if (uri.Contains("paper://share", StringComparison.OrdinalIgnoreCase))
            {
                if (!_connectivity.IsConnected)
                {
                    _dialogServiceService.ShowAlert(DisplayValues.NoInternetConnection, DisplayValues.NoInternetConnectionErrorMessage, "Ok");
                    return new InternalLinkAction(InternalLinkType.None);
                }

                var shareLinkAction = await BuildShareLinkAction(articleInfo).ConfigureAwait(false);
                // Every None result from BuildShareLinkAction has no Body, so each failed share
                // shows this alert.
                if (shareLinkAction.LinkType == InternalLinkType.None && string.IsNullOrEmpty(shareLinkAction.Body))
                {
                    _dialogServiceService.ShowAlert(DisplayValues.SharingNotAvailable, DisplayValues.SharingNotAvailableMessage, "Ok");
                }

                return shareLinkAction;
            }

            //if we detect that the action was a correction
            if (uri.Contains("paper://correct", StringComparison.OrdinalIgnoreCase))
            {
                // Unlike sharing, a correction needs no connectivity check.
                return BuildMailAction(articleInfo);

            }

            return new InternalLinkAction(InternalLinkType.None);
        }

        private InternalLinkAction BuildMailAction(Dictionary<string, string> articleInfo)
        {
            var linkAction = new InternalLinkAction(InternalLinkType.CorrectionMail);
            var title = TryGetValueIgnoreCase(articleInfo, "title");
            // The title is not URL-decoded here. A missing title leaves just the prefix followed
            // by " - ".
            linkAction.Title = $"{DisplayValues.Email_Correction} - {RemoveHtmlTags(title)}";
            var articleId = TryGetValueIgnoreCase(articleInfo, "articleid");
            linkAction.ArticleId = articleId;
            return linkAction;
        }

        private string TryGetValueIgnoreCase(Dictionary<string, string> dictionary, string value)
        {
            // Keys are lowercased and compared with the name passed in, so callers must pass
            // lowercase names. A missing key gives null. Two keys that differ only by case make
            // SingleOrDefault throw into the outer catch.
            return dictionary.SingleOrDefault(x => x.Key.ToLower() == value).Value;
        }

        private async Task<InternalLinkAction> BuildShareLinkAction(Dictionary<string, string> articleInfo)
        {
            var linkAction = new InternalLinkAction(InternalLinkType.Sharing);
            var articleId = TryGetValueIgnoreCase(articleInfo, "articleid");
            var externalarticleId = TryGetValueIgnoreCase(articleInfo, "externalarticleid");


            //no dmfArticleId/externalId, return nothing.
            if (string.IsNullOrEmpty(articleId) && string.IsNullOrEmpty(externalarticleId))
            {
                return new InternalLinkAction(InternalLinkType.None);
            }

            var title = TryGetValueIgnoreCase(articleInfo, "title");
            // Title starts out null, and concatenating null gives the decoded text alone.
            // UrlDecode turns "+" and "%20" into spaces before the tags are stripped.
            linkAction.Title += RemoveHtmlTags(WebUtility.UrlDecode(title));

            // The internal id wins when both ids are present. The external id is used only when
            // the internal one is blank.
            if (!string.IsNullOrWhiteSpace(articleId))
            {
                var shareUrl = await _socialShareService.BuildShareUrlForDmfId(articleId).ConfigureAwait(false);
                linkAction.Body = shareUrl;
                // Tracking runs only after the share URL has been built.
                await _eventTracker.Track(_paperAppDataLayerFactory.BuildArticleShare(articleId));
            }
            else if (!string.IsNullOrWhiteSpace(externalarticleId))
            {
                var shareUrl = await _socialShareService.BuildShareUrlForExternalId(externalarticleId);
                linkAction.Body = shareUrl;
                await _eventTracker.Track(_paperAppDataLayerFactory.BuildArticleShare(externalarticleId));
            }

            // An empty URL from the share service turns the whole result into None.
            if (string.IsNullOrEmpty(linkAction.Body))
            {
                return new InternalLinkAction(InternalLinkType.None);
            }

            return linkAction;
        }

        /// <summary>
        /// Trims the text, then removes only the exact tags &lt;p&gt;, &lt;/p&gt;, &lt;P&gt; and
        /// &lt;/P&gt;. Other tags stay. Null or empty text is returned unchanged.
        /// </summary>
        private string RemoveHtmlTags(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                text = text.Trim();
                text = text.Replace("<p>", "");
                text = text.Replace("</p>", "");
                text = text.Replace("<P>", "");
                text = text.Replace("</P>", "");
            }

            return text;
        }

    }
}
