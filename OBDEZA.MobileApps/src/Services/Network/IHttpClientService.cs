using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Network
{
    public interface IHttpClientService
    {
        /// <summary>Downloads a file's bytes, retrying transient failures.</summary>
        Task<byte[]> GetBytesAndRetry(string url);
    }
}
