using System;
using System.Net.Http;
using OBDEZA.MobileApps.Components.Network;
using OBDEZA.MobileApps.Services.Network.Handlers;
using OBDEZA.MobileApps.Utilities.Configuration;

namespace OBDEZA.MobileApps.Services.Network
{
    /// <summary>
    /// Creates the app's HttpClients. The handler comes from the platform's message-handler
    /// factory when one is registered (on the device it routes and caches natively), otherwise a
    /// plain HttpClientHandler is used. Every request is reported to the request tracker, and the
    /// API timeout of the app config applies.
    /// </summary>
    public class HttpClientFactory : IHttpClientFactory
    {
        private readonly IAppConfig _appConfig;
        private readonly IHttpRequestTracker _requestTracker;
        private readonly IMessageHandlerFactory _messageHandlerFactory;

        public HttpClientFactory(IAppConfig appConfig, IHttpRequestTracker requestTracker)
            : this(appConfig, requestTracker, null)
        {
        }

        public HttpClientFactory(IAppConfig appConfig, IHttpRequestTracker requestTracker, IMessageHandlerFactory messageHandlerFactory)
        {
            _appConfig = appConfig;
            _requestTracker = requestTracker;
            _messageHandlerFactory = messageHandlerFactory;
        }

        public HttpClient CreateClient()
        {
            return CreateClient(_messageHandlerFactory?.Create() ?? new HttpClientHandler());
        }

        public HttpClient CreateClient(HttpMessageHandler handler)
        {
            var client = new HttpClient(new TrackingMessageHandler(handler, _requestTracker));
            if (_appConfig != null && _appConfig.ApiTimeoutSeconds > 0)
            {
                client.Timeout = TimeSpan.FromSeconds(_appConfig.ApiTimeoutSeconds);
            }
            return client;
        }
    }
}
