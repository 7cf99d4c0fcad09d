using System.Net.Http;
using OBDEZA.MobileApps.Components.Network;
using Xamarin.Android.Net;

namespace OBDEZA.MobileApps.Components.Android.Handlers
{
    /// <summary>
    /// HTTP goes through the platform's own network stack, so the system's proxy, certificates and
    /// network rules apply.
    /// </summary>
    public class MessageHandlerFactory : IMessageHandlerFactory
    {
        public HttpMessageHandler Create()
        {
            return new AndroidClientHandler();
        }
    }
}
