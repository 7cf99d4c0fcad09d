/*
 * Declares a three-way buy outcome enum next to the store contract. The contract buys a product,
 * optionally tied to a publication date, checks for a subscription, disconnects and fetches the
 * receipt.
 */
namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    using System;
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.PaperApp.InAppPurchase.Models;

    public enum PurchasesBuyResult
    {
        Successful,
        Error,
        UserCancelled
    }

    public interface IPurchaseManager
    {
        Task<InAppPurchaseResult> Buy(string productId, DateTime? publicationDate);

        Task<bool> HasSubscription();

        Task Disconnect();

        Task<ReceiptResponse> GetReceipt();
    }
}
