using System.Net.Http;

namespace OBDEZA.MobileApps.Components.Network
{
    /// <summary>
    /// Gives the platform's HTTP message handler (on the device the native network stack).
    /// </summary>
    public interface IMessageHandlerFactory
    {
        HttpMessageHandler Create();
    }
}
