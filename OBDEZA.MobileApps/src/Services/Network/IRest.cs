using System.Net.Http;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Network
{
    /// <summary>
    /// Raw text requests. "authenticated" marks calls to the app's own API, which re-sign the user
    /// in and try again when the API refuses them.
    /// </summary>
    public interface IRest
    {
        Task<string> GetWithRetry(string url, bool authenticated, string applicationType = "application/json");

        Task<string> GetWithoutRetry(string url, bool authenticated, string applicationType = "application/json");

        /// <summary>Sends the body as JSON and returns the answer's text.</summary>
        Task<string> SendAsync(string url, HttpMethod method, object body);
    }
}
