/*
 * Exposes the in-app purchase receipt as a Base64-encoded string.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    public interface IInAppPurchaseData
    {
        string Base64Receipt { get; }
    }
}
