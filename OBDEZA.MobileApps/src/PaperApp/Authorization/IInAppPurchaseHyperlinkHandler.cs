/*
 * Extracts an in-app purchase product id from a hyperlink URL.
 */
namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    public interface IInAppPurchaseHyperlinkHandler
    {
        string GetProductId(string url);
    }
}
