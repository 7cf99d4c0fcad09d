/*
 * Turns stored sign-in cookies into an AuthenticationResult. The cookies become a Cookie header on
 * a GET to the identity URL, a User-Agent names the app build and device, and a successful JSON
 * answer is parsed into the result. Early exits, error statuses, empty parses and caught
 * exceptions all produce a fresh AuthenticationResult whose Authenticated is false, so no path
 * returns null.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Network;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Services.Authentication.Rest
{
    /// <summary>
    /// Asks the identity endpoint (IAuthenticationConfiguration.GetIdentityUrl) who the stored
    /// cookies belong to, sending them as a Cookie header. Any failure counts as "not signed in".
    /// </summary>
    public class RestAuthenticationClient : IAuthenticationClient
    {
        private readonly IAuthenticationConfiguration _authenticationConfiguration;
        private readonly IAppConfig _appConfig;
        private readonly IJsonParser _jsonParser;
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IDeviceInformation _deviceInformation;
        private readonly IMessageHandlerFactory _messageHandlerFactory;

        public RestAuthenticationClient(IAuthenticationConfiguration authenticationConfiguration, IAppConfig appConfig, IJsonParser jsonParser,
            IHttpClientFactory httpClientFactory, IDeviceInformation deviceInformation, IMessageHandlerFactory messageHandlerFactory)
        {
            _authenticationConfiguration = authenticationConfiguration;
            _appConfig = appConfig;
            _jsonParser = jsonParser;
            _httpClientFactory = httpClientFactory;
            _deviceInformation = deviceInformation;
            _messageHandlerFactory = messageHandlerFactory;
        }

        public async Task<AuthenticationResult> AuthenticateWithCookies(AuthenticationInformation information)
        {
            // Disabled authentication and missing cookies are answered locally without a request;
            // the empty result reads as not signed in.
            if (_authenticationConfiguration.AuthenticationDisabled || information == null || !information.HasCookies)
            {
                return new AuthenticationResult();
            }

            try
            {
                // Each call gets a new handler and client. Disposing the client also disposes the
                // tracking handler and the handler it wraps.
                using (var client = _httpClientFactory.CreateClient(_messageHandlerFactory.Create()))
                using (var request = new HttpRequestMessage(HttpMethod.Get, _authenticationConfiguration.GetIdentityUrl))
                {
                    // Cookies are joined as name=value pairs: cookies a=1 and b=2 give "a=1; b=2".
                    // Attributes such as path or expiry are not sent.
                    request.Headers.Add("Cookie", string.Join("; ", information.Cookies.Select(c => c.Name + "=" + c.Value)));
                    // TryAddWithoutValidation skips header parsing, so an unusual platform or
                    // version string cannot make adding the header throw.
                    request.Headers.TryAddWithoutValidation("User-Agent",
                        $"{_appConfig.ApplicationType}/{_deviceInformation.AppVersionName} ({_deviceInformation.DevicePlatform} {_deviceInformation.SystemVersion})");
                    using (var response = await client.SendAsync(request).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            return new AuthenticationResult();
                        }
                        var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // A null parse result is replaced by an empty one.
                        return _jsonParser.ParseJson<AuthenticationResult>(json) ?? new AuthenticationResult();
                    }
                }
            }
            catch (Exception e)
            {
                // This also covers timeouts, connection errors and parser failures; they are
                // logged and not passed to the caller.
                Logger.Warning(e, "Identity request failed");
                return new AuthenticationResult();
            }
        }
    }
}
