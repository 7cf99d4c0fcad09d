/*
 * Holds the constant "App", used as the JavaScript bridge namespace name.
 */
namespace OBDEZA.MobileApps.PaperApp.Config
{
    public class JSBridgeNamespaceConfiguration
    {
        public const string JsNameSpace = "App";
    }
}
