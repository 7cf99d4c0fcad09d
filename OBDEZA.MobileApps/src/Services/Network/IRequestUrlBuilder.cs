using System.Collections.Generic;

namespace OBDEZA.MobileApps.Services.Network
{
    public interface IRequestUrlBuilder
    {
        /// <summary>An API URL: the path under the API's versioned base, with the query appended.</summary>
        string BuildApiUrl(string path, IDictionary<string, string> query = null);
    }
}
