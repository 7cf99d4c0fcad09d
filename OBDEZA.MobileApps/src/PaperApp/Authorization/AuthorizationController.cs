/*
 * Decides whether the user may open a publication. CanReadPublication first asks the server's
 * authorization endpoint. Only when that denies access does it fall back to locally stored
 * purchases: a single-issue purchase for the same calendar date, or a subscription that is
 * unexpired or found renewed in a freshly fetched receipt. A lack of connectivity and any other
 * error resolve to allowing reading. The purchase manager and repository are Lazy, so they are
 * created on first use of Value, which happens only on the fallback path.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Authentication;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.InAppPurchase.Models;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Exceptions;
namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    public class AuthorizationController : IAuthorizationController
    {
        private readonly IAuthenticationController _authenticationController;
        /// <summary>
        /// Created on first access to Value in HasPurchasedForGivenDate, not at construction.
        /// </summary>
        private readonly Lazy<IPurchaseManager> _purchaseManager;
        private readonly Lazy<IPurchaseRepository> _purchaseRepository;
        private readonly IRestService<PublicationAuthorization> _publicationAuthorizationService;
        private readonly IAppConfig _appConfig;
        private readonly IRestoredCalledSetting _restoredCalledSetting;
        public AuthorizationController(IAuthenticationController authenticationController,
                                       Lazy<IPurchaseManager> purchaseManager,
                                       Lazy<IPurchaseRepository> purchaseRepository,
                                       IAppConfig appconfig,
                                       IRestService<PublicationAuthorization> publicationAuthorizationService,
                                       IRestoredCalledSetting restoredCalledSetting)
        {
            _authenticationController = authenticationController;
            _purchaseManager = purchaseManager;
            _purchaseRepository = purchaseRepository;
            _appConfig = appconfig;
            _publicationAuthorizationService = publicationAuthorizationService;
            _restoredCalledSetting = restoredCalledSetting;
        }
        public async Task<bool> CanReadPublication(PublicationViewModel publication)
        {
            try
            {
                var isAuthorized = await IsAuthorizedForPublication(publication);
                if (!isAuthorized)
                {
                    isAuthorized = await HasPurchasedForGivenDate(publication.PublicationDate);
                }
                return isAuthorized;
            }
            catch (Exception e)
            {
                // Any exception that escapes either check, including one from the purchase
                // repository, is logged and reading is allowed.
                Logger.Error(e, "Error during CanReadPublication.", new object[]{ publication.PublicationKey });
                return true;
            }
        }
        private PurchasedProductData GetConsumableProduct(System.Collections.Generic.List<PurchasedProductData> products, DateTime publicationDate)
        {
            // Matches on the calendar date only, ignoring the time of day. Returns null when the
            // list is null or has no match.
            return products?.FirstOrDefault(p => p.PublicationDate.HasValue && p.PublicationDate.Value.Date.Equals(publicationDate.Date));
        }
        private PurchasedProductData GetSubscriptionProduct(System.Collections.Generic.List<PurchasedProductData> products)
        {
            // Takes only the first subscription entry, so any later subscription entries are never
            // examined.
            return products?.FirstOrDefault(p => p.IsSubscription);
        }
        /// <summary>
        /// Checks in order: an issue purchase for the date, then the first subscription. An expired
        /// subscription is checked once more against the store receipt before giving up.
        /// </summary>
        public async Task<bool> HasPurchasedForGivenDate(DateTime publicationDate)
        {
            var products = await _purchaseRepository.Value.GetAllPurchasedProducts();
            var purchasedProduct = GetConsumableProduct(products, publicationDate);
            if (purchasedProduct != null)
            {
                return true;
            }
            
            purchasedProduct = GetSubscriptionProduct(products);
            if (purchasedProduct != null)
            {
                if (!purchasedProduct.IsSubscriptionExpired)
                {
                    return true;
                }
                // expired
                var receiptResponse = await _purchaseManager.Value.GetReceipt();
                // Looks for a receipt entry with the same product id whose expiry is later than
                // the current UTC time. A null receipt or null list yields null, which means not
                // purchased.
                var latestProduct = receiptResponse?.latest_receipt_info?.FirstOrDefault(p => p.ProductId == purchasedProduct.ProductId && p.ExpireDate > DateTime.UtcNow);
                if (latestProduct != null)
                {
                    // Saving the later expiry lets the next call pass the IsSubscriptionExpired
                    // check without fetching the receipt again.
                    purchasedProduct.SubscriptionExpireDateUtc = latestProduct.ExpireDate;
                    await _purchaseRepository.Value.Update(purchasedProduct);
                }

                return latestProduct != null;
            }

            return false;
        }
        private async Task<bool> IsAuthorizedForPublication(PublicationViewModel publication)
        {
            // The date is formatted as yyyyMMdd, with year, month and day and no separators,
            // before the authorization URL is built.
            var enrichedUrl = _appConfig.BuildAuthorizationUrl(publication.ProductCode, publication.EditionCode, publication.BookCode, publication.PublicationDate.ToString("yyyyMMdd"));
            try
            {
                var userAccount = await _authenticationController.GetUserAccount();
                var result = await _publicationAuthorizationService.Get(enrichedUrl, true);
                // Retries exactly once, and only when access is denied and a user account exists.
                // Non-persistent cookies for the domain are cleared first so the second request
                // goes without them.
                if (!result.Authorized && userAccount != null)
                {//remove cookies and try again
                    Logger.Warning("AuthorizationController.IsAuthorizedForPublication.False", userAccount.DebugInformation(_appConfig.DomainURL));
                    userAccount.ClearNonPersistentCookies(_appConfig.DomainURL);
                    result = await _publicationAuthorizationService.Get(enrichedUrl, true);
                }
                return result.Authorized;
            }
            catch (NoConnectionException)
            {//return true if offline
                return true;
            }
            catch (Exception e)
            {
                // Errors other than a missing connection are logged and also resolve to allowing
                // reading.
                Logger.Error(e, "Error during CheckPublicationAuthorized", new object[] { publication.PublicationKey });
                return true;
            }
        }
    }
}
