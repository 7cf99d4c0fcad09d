using Newtonsoft.Json;

namespace OBDEZA.MobileApps.Services.Parsers
{
    /// <summary>
    /// JSON through Newtonsoft.Json. Members the model does not know are ignored, and nulls are
    /// left out when serializing.
    /// </summary>
    public class DefaultJsonParser : IJsonParser
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MissingMemberHandling = MissingMemberHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore
        };

        public T ParseJson<T>(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(json, Settings);
        }

        public string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value, Settings);
        }
    }
}
