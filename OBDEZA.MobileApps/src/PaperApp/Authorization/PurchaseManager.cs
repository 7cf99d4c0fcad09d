/*
 * Runs in-app purchases and subscription checks through the cross-platform billing plugin. It
 * validates iOS receipts against Apple's receipt verification service and records the results in
 * the purchase repository. Buy connects and starts a purchase with this object as the plugin's
 * verifier. It consumes the purchase on non-iOS platforms, then awaits the receipt that
 * VerifyPurchase published through a shared completion source before tracking the event and saving
 * the product. HasSubscription reads the stored base64 receipt through GetReceipt and stores the
 * first unexpired subscription it finds. Both Buy and HasSubscription disconnect from the plugin
 * in a finally block.
 */
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.InAppPurchase.Models;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    /// <summary>
    /// Implementing IInAppBillingVerifyPurchase lets Buy pass this instance to PurchaseAsync, so
    /// the plugin calls VerifyPurchase during the purchase.
    /// </summary>
    public class PurchaseManager : IPurchaseManager, IInAppBillingVerifyPurchase
    {
        private readonly IEventTracker _eventTracker;
        private readonly IPurchaseRepository _purchaseRepository;
        private readonly IPaperAppDataLayerFactory _dataLayerFactory;
        private readonly IDeviceInformation _deviceInformation;
        private readonly IRest _restService;
        private readonly IJsonParser _jsonParser;
        private readonly IInAppPurchaseData _iapData;

        /// <summary>
        /// Links VerifyPurchase to Buy. It is replaced on each VerifyPurchase call and completed
        /// with the matched receipt, with null on Android, or cancelled when no signed data
        /// arrives. Buy awaits it after consuming, so a cancelled source throws there; the generic
        /// handler catches that and reports ItemUnavailable.
        /// </summary>
        TaskCompletionSource<ProductReceipt> _tcsReceiptValidation;

        /// <summary>
        /// These are the production and sandbox receipt verification endpoints; FetchReceipt always
        /// tries production first and only falls back to sandbox.
        /// </summary>
        string ProductionReceiptUrl = "https://buy.itunes.apple.com/verifyReceipt";
        string SandboxReceiptUrl = "https://sandbox.itunes.apple.com/verifyReceipt";

        public PurchaseManager(IEventTracker eventTracker, IPurchaseRepository purchaseRepository,
            IPaperAppDataLayerFactory dataLayerFactory, IDeviceInformation deviceInformation, IRest rest,
            IJsonParser jsonParser, IInAppPurchaseData iapData)
        {
            _eventTracker = eventTracker;
            _purchaseRepository = purchaseRepository;
            _dataLayerFactory = dataLayerFactory;
            _deviceInformation = deviceInformation;
            _restService = rest;
            _jsonParser = jsonParser;
            _iapData = iapData;
        }

        /// <summary>
        /// Returns a result object instead of throwing: plugin purchase errors are passed through,
        /// and any other exception becomes ItemUnavailable. The finally block disconnects on every
        /// path, including the early returns.
        /// </summary>
        public async Task<InAppPurchaseResult> Buy(string productId, DateTime? publicationDate)
        {
            try
            {
                try
                {
                    if (!(await CrossInAppBilling.Current.ConnectAsync()))
                    {
                        Logger.ErrorWithErrorCode("A62");
                        return new InAppPurchaseResult(new InAppBillingPurchaseException(PurchaseError.ServiceUnavailable));
                    }

                    // The publication date goes to the plugin as the purchase payload, as year,
                    // month and day joined by hyphens; without a date an empty string is sent.
                    var dateAsString = string.Empty;

                    if (publicationDate != null)
                    {
                        dateAsString = publicationDate.Value.ToString("yyyy-MM-dd");
                    }

                    // Passing this as the verifier makes the plugin run VerifyPurchase during this
                    // call, which is what creates and settles _tcsReceiptValidation.
                    var purchase = await CrossInAppBilling.Current.PurchaseAsync(productId, ItemType.InAppPurchase, 
                        dateAsString, this);

                    if (purchase == null)
                    {
                        Logger.ErrorWithErrorCode("A82", "product id: " + productId, 
                            "publication date: " + dateAsString);
                        return new InAppPurchaseResult(new InAppBillingPurchaseException(PurchaseError.InvalidProduct));
                    }

                    // On iOS, ConsumePurchase returns true without contacting the store, and the
                    // receipt from VerifyPurchase supplies the subscription flags. On Android the
                    // source holds null, so IsSubscription becomes false and the expiry stays
                    // null.
                    var resConsume = await ConsumePurchase(purchase, productId);
                    if (resConsume)
                    {
                        var latestReceipt = await _tcsReceiptValidation.Task;
                        var purchasedProductData = new PurchasedProductData
                        {
                            ProductId = productId,
                            PublicationDate = publicationDate,
                            PurchaseDate = DateTime.Now,
                            IsSubscription = latestReceipt?.IsSubscription ?? false,
                            SubscriptionExpireDateUtc = latestReceipt?.ExpireDate
                        };

                        await _eventTracker.Track(_dataLayerFactory.BuildPayWallPurchaseComplete(productId));

                        // Updates or inserts the record. If a subscription product with the same
                        // id is already stored, its Id is copied so Update overwrites that record;
                        // otherwise Save adds a new one.
                        var existingSubProduct = (await _purchaseRepository.GetSubscriptionProducts())?.FirstOrDefault(s => s.ProductId == productId);
                        if (existingSubProduct != null)
                        {
                            purchasedProductData.Id = existingSubProduct.Id;
                            await _purchaseRepository.Update(purchasedProductData);
                        }
                        else
                        {
                            await _purchaseRepository.Save(purchasedProductData);
                        }

                        return new InAppPurchaseResult(true);
                    }
                    // Reached only when consuming fails on a non-iOS platform, meaning the plugin
                    // returned null.
                    Logger.ErrorWithErrorCode("A66", "product id: " + productId,
                        "publication date: " + dateAsString);
                    return new InAppPurchaseResult(new InAppBillingPurchaseException(PurchaseError.ProductRequestFailed));

                }
                catch (InAppBillingPurchaseException purchaseEx)
                {
                    // A user cancellation is logged under its own code together with the product
                    // id, while other plugin errors use the plain error log. In both cases the
                    // exception is handed back inside the result.
                    if (purchaseEx.PurchaseError == PurchaseError.UserCancelled)
                    {
                        Logger.ErrorWithErrorCode("A65", purchaseEx, "product id: " + productId);
                    }
                    else
                    {
                        Logger.Error(purchaseEx);
                    }
                    return new InAppPurchaseResult(purchaseEx);
                }
                catch (Exception ex)
                {
                    Logger.ErrorWithErrorCode("A81", ex, "product id: " + productId);

                    return new InAppPurchaseResult(new InAppBillingPurchaseException(PurchaseError.ItemUnavailable));
                }
            }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }

        /// <summary>
        /// Returns true only when the plugin returns a non-null subscription purchase list and the
        /// validated receipt has a subscription entry that expires after the current UTC time; that
        /// entry is then stored. Errors from fetching the receipt or from storage are logged and
        /// give false. Failures while connecting or listing purchases are not caught here and
        /// propagate after the disconnect.
        /// </summary>
        public async Task<bool> HasSubscription()
        {
            try
            {
                if (!await CrossInAppBilling.Current.ConnectAsync())
                    return false;

                var purchases = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.Subscription);

                try
                {
                    var receiptResponse = await GetReceipt();

                    // The first matching entry in latest_receipt_info wins; if several
                    // subscriptions are active, only that one is stored.
                    var latestReceipt = receiptResponse?.latest_receipt_info?.
                        FirstOrDefault(r => r.IsSubscription && r.ExpireDate > DateTime.UtcNow);
              
                    if (purchases != null && latestReceipt != null)
                    {
                        var purchasedProduct = new PurchasedProductData
                        {
                            ProductId = latestReceipt.ProductId,
                            PurchaseDate = latestReceipt.PurchaseDateUtc,
                            IsSubscription = true,
                            SubscriptionExpireDateUtc = latestReceipt?.ExpireDate
                        };

                        // Uses the same update-or-insert as Buy, keyed by the receipt's product
                        // id. The purchase date here comes from the receipt in UTC rather than
                        // from the device clock.
                        var existingSubProduct = (await _purchaseRepository.GetSubscriptionProducts())?.FirstOrDefault(s => s.ProductId == purchasedProduct.ProductId);
                        if (existingSubProduct != null)
                        {
                            purchasedProduct.Id = existingSubProduct.Id;
                            await _purchaseRepository.Update(purchasedProduct);
                        }
                        else
                        {
                            await _purchaseRepository.Save(purchasedProduct);
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }

                return false;
            }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }

        /// <summary>
        /// Failures are logged and swallowed, so callers need not handle them.
        /// </summary>
        public async Task Disconnect()
        {
            try
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Uses the base64 receipt exposed by the in-app purchase data. When that is null or empty
        /// it returns null without a network call, so callers must handle a null response.
        /// </summary>
        public async Task<ReceiptResponse> GetReceipt()
        {
            var receiptData = _iapData.Base64Receipt;

            if (string.IsNullOrEmpty(receiptData))
            {
                return null;
            }

            return await FetchReceipt(receiptData);
        }


        /// <summary>
        /// iOS purchases need no consumption, so success is reported at once. On other platforms
        /// the purchase token is consumed, and a null plugin result counts as failure.
        /// </summary>
        async Task<bool> ConsumePurchase(InAppBillingPurchase purchase, string productId)
        {
            if (_deviceInformation.DevicePlatform == DevicePlatform.iOS)
                return true;

            var c = await CrossInAppBilling.Current.ConsumePurchaseAsync(productId, purchase.PurchaseToken);
            return c != null;
        }

        /// <summary>
        /// Sends the receipt with the configured shared secret to production. When the returned
        /// status contains 21007, the same request is repeated against the sandbox and that
        /// response replaces the first.
        /// </summary>
        private async Task<ReceiptResponse> FetchReceipt(string receiptData)
        {
            var request = new ReceiptRequest
            {
                ReceiptData = receiptData,
                SharedSecret = InAppPurchasesConfig.SharedSecret
            };

            // Try calling iTunes store.
            var result = await FetchReceiptResponse(request, ProductionReceiptUrl);

            // Receipt is invalid, try calling sandbox.
            if (result.status.Contains("21007", StringComparison.OrdinalIgnoreCase))
            {
                result = await FetchReceiptResponse(request, SandboxReceiptUrl);
            }

            return result;
        }

        /// <summary>
        /// Posts the request and parses the JSON body into a ReceiptResponse.
        /// </summary>
        private async Task<ReceiptResponse> FetchReceiptResponse(ReceiptRequest request, string receiptUrl)
        {
            var response = await _restService.SendAsync(receiptUrl, HttpMethod.Post, request);
            return _jsonParser.ParseJson<ReceiptResponse>(response);
        }

        /// <summary>
        /// Each call creates a fresh completion source and settles it on every non-throwing path:
        /// null on Android, which returns true unchecked; cancelled for empty signed data;
        /// otherwise the receipt entry whose TransactionId matches. On an exception the error is
        /// logged and rethrown, and the source is left unsettled.
        /// </summary>
        public async Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null)
        {
            try
            {
                _tcsReceiptValidation = new TaskCompletionSource<ProductReceipt>();

                //not needed on Android
                if (_deviceInformation.DevicePlatform == DevicePlatform.Android)
                {
                    _tcsReceiptValidation.SetResult(null);
                    return true;
                }

                if (String.IsNullOrEmpty(signedData))
                {
                    Logger.Error("PurchaseManager.VerifyPurchase signedData is empty.");
                    _tcsReceiptValidation.SetCanceled();
                    return false;
                }

                var receiptResponse = await FetchReceipt(signedData);
                // Looks up the transaction in latest_receipt_info first and falls back to
                // receipt.in_app. A null transactionId matches only entries whose TransactionId is
                // also null.
                var productReceipt = receiptResponse?.latest_receipt_info?.Where(r => r.TransactionId == transactionId).FirstOrDefault()
                    ?? receiptResponse?.receipt?.in_app?.Where(r => r.TransactionId == transactionId).FirstOrDefault();

                // The result is set before the null check, so the awaiting side is released even
                // when the lookup finds nothing.
                _tcsReceiptValidation.SetResult(productReceipt);

                if (productReceipt == null)
                {
                    Logger.Error("PurchaseManager.VerifyPurchase error.", new Dictionary<string, object> { { "receiptResponse", receiptResponse?.ToString() } });
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }
    }
}
