// Stand-in for the NuGet package "Plugin.InAppBilling" (in-app purchases through the platform store).
// The package is not served here and there is no store: the stand-in answers as a device on which
// nothing was bought and nothing can be bought. Tests may replace CrossInAppBilling.Current with
// their own IInAppBilling; production code never does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling
{
    public static class CrossInAppBilling
    {
        private static IInAppBilling _current;

        public static IInAppBilling Current
        {
            get => _current ?? (_current = new InAppBillingImplementation());
            set => _current = value;
        }
    }

    /// <summary>
    /// The store-less billing: connecting works, no purchase exists and buying fails as a store that
    /// cannot be reached would.
    /// </summary>
    public class InAppBillingImplementation : IInAppBilling
    {
        /// <summary>
        /// The package hands the store activity's result here (int requestCode, Android.App.Result,
        /// Android.Content.Intent). No store activity is ever started, so there is nothing to complete.
        /// </summary>
        public static void HandleActivityResult(int requestCode, object resultCode, object data)
        {
        }

        public Task<bool> ConnectAsync()
        {
            return Task.FromResult(true);
        }

        public Task DisconnectAsync()
        {
            return Task.CompletedTask;
        }

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase = null)
        {
            throw new InAppBillingPurchaseException(PurchaseError.ServiceUnavailable, "No store is available on this device.");
        }

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType, IInAppBillingVerifyPurchase verifyPurchase = null)
        {
            return Task.FromResult(Enumerable.Empty<InAppBillingPurchase>());
        }

        public Task<InAppBillingPurchase> ConsumePurchaseAsync(string productId, string purchaseToken)
        {
            throw new InAppBillingPurchaseException(PurchaseError.ItemUnavailable, "Nothing was bought, so nothing can be consumed.");
        }
    }
}

namespace Plugin.InAppBilling.Abstractions
{
    public interface IInAppBilling
    {
        Task<bool> ConnectAsync();
        Task DisconnectAsync();
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase = null);
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType, IInAppBillingVerifyPurchase verifyPurchase = null);
        Task<InAppBillingPurchase> ConsumePurchaseAsync(string productId, string purchaseToken);
    }

    public interface IInAppBillingVerifyPurchase
    {
        Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null);
    }

    public enum ItemType
    {
        InAppPurchase,
        Subscription
    }

    public enum PurchaseError
    {
        ItemUnavailable,
        UserCancelled,
        InvalidProduct,
        ProductRequestFailed,
        ServiceUnavailable
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
        public string PurchaseToken { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error) : base(error.ToString())
        {
            PurchaseError = error;
        }

        public InAppBillingPurchaseException(PurchaseError error, string message) : base(message)
        {
            PurchaseError = error;
        }

        public PurchaseError PurchaseError { get; }
    }
}
