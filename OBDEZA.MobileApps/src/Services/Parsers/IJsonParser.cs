/*
 * Contract for reading and writing JSON; DefaultJsonParser implements it with Newtonsoft.Json.
 */
namespace OBDEZA.MobileApps.Services.Parsers
{
    public interface IJsonParser
    {
        T ParseJson<T>(string json);
        string SerializeObject(object value);
    }
}
