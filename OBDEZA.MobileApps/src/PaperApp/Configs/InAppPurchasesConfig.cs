/*
 * Holds the in-app purchase shared secret string in one static field.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    public static class InAppPurchasesConfig
    {
        public static string SharedSecret = "YOUR_IAP_SHARED_SECRET";
    }
}
