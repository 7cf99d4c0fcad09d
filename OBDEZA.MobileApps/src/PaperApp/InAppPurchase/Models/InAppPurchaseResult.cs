/*
 * Reports a purchase outcome. A plain success flag is set at construction; a billing exception
 * gives a failure carrying that exception's error code and message. The properties cannot be
 * changed from outside.
 */
using Plugin.InAppBilling.Abstractions;

namespace OBDEZA.MobileApps.PaperApp.InAppPurchase.Models
{
    public class InAppPurchaseResult
    {
        public bool Success { get; private set; }

        public PurchaseError ErrorStatus { get; private set; }

        public string ErrorMessage { get; private set; }

        public InAppPurchaseResult(bool success)
        {
            Success = success;
        }

        public InAppPurchaseResult(InAppBillingPurchaseException exception) : this(false)
        {
            ErrorStatus = exception.PurchaseError;
            ErrorMessage = exception.Message;
        }
    }
}
