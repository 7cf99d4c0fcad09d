/*
 * Persists purchased products: lists all of them or only subscriptions, saves a new record and
 * updates an existing one.
 */
namespace OBDEZA.MobileApps.Data.Repository
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data.Repository.Entities;

    public interface IPurchaseRepository
    {
        Task<List<PurchasedProductData>> GetAllPurchasedProducts();

        Task<List<PurchasedProductData>> GetSubscriptionProducts();

        Task Save(PurchasedProductData purchasedProductData);

        Task Update(PurchasedProductData product);
    }
}
