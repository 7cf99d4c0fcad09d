/*
 * Holds a single text Message describing a failed purchase.
 */
namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    public class PurchaseFailedEventArgs
    {
        public string Message { get; set; }
    }
}
