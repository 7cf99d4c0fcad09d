using System.Net.Http;

namespace OBDEZA.MobileApps.Services.Network
{
    public interface IHttpClientFactory
    {
        /// <summary>A client over the platform's message handler.</summary>
        HttpClient CreateClient();

        /// <summary>A client over the given handler, e.g. one that carries sign-in cookies.</summary>
        HttpClient CreateClient(HttpMessageHandler handler);
    }
}
