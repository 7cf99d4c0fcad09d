using System.Threading.Tasks;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Services.Parsers;

namespace OBDEZA.MobileApps.Services
{
    /// <summary>
    /// A GET whose JSON answer is read as T. "authenticated" marks calls to the app's own API.
    /// </summary>
    public interface IRestService<T>
    {
        Task<T> Get(string url, bool authenticated);

        Task<T> GetWithoutRetry(string url, bool authenticated);
    }

    /// <summary>
    /// Fetches through IRest (connection check, error mapping, retry policies) and parses the
    /// text with IJsonParser; for T string the text itself is returned.
    /// </summary>
    public class JsonRestService<T> : IRestService<T>
    {
        private readonly IRest _rest;
        private readonly IJsonParser _jsonParser;

        public JsonRestService(IRest rest, IJsonParser jsonParser)
        {
            _rest = rest;
            _jsonParser = jsonParser;
        }

        public async Task<T> Get(string url, bool authenticated)
        {
            return Parse(await _rest.GetWithRetry(url, authenticated).ConfigureAwait(false));
        }

        public async Task<T> GetWithoutRetry(string url, bool authenticated)
        {
            return Parse(await _rest.GetWithoutRetry(url, authenticated).ConfigureAwait(false));
        }

        private T Parse(string text)
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)text;
            }

            return _jsonParser.ParseJson<T>(text);
        }
    }
}
