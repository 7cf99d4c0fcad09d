/*
 * Holds a purchase's product id. The parameterless constructor leaves ProductId null until it is
 * set.
 */
namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    public class PurchaseSucceededEventArgs
    {
        public string ProductId { get; set; }
        public PurchaseSucceededEventArgs()
        {
        }

        public PurchaseSucceededEventArgs(string productId)
        {
            ProductId = productId;
        }
    }
}
