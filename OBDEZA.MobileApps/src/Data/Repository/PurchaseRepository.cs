/*
 * Reads and writes purchase records through the injected database. The reads return all purchases,
 * or only the subscription ones. Each write runs in its own transaction and logs any failure
 * instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository
{
    public class PurchaseRepository : IPurchaseRepository
    {
        private readonly IDatabase _database;

        public PurchaseRepository(IDatabase database)
        {
            _database = database;
        }

        public Task<List<PurchasedProductData>> GetAllPurchasedProducts()
        {
            // The returned task completes with the whole table as a list; nothing is cached
            // between calls.
            return _database.Execute(connection => connection.Table<PurchasedProductData>().ToListAsync());
        }

        public Task<List<PurchasedProductData>> GetSubscriptionProducts()
        {
            // The IsSubscription filter is passed to sqlite-net's query, so only matching rows are
            // loaded.
            return _database.Execute(connection => connection.Table<PurchasedProductData>().Where(p => p.IsSubscription).ToListAsync());
        }

        public async Task Save(PurchasedProductData purchasedProductData)
        {
            // A null product is ignored without any error.
            if (purchasedProductData == null)
            {
                return;
            }

            // Errors are logged and swallowed, so the returned task still completes normally and
            // the caller cannot tell the insert failed.
            try
            {
                await _database.RunInTransaction(trans =>
                {
                    trans.Insert(purchasedProductData);
                });
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }
        }

        /// <summary>
        /// Matches the row by its primary key, so product.Id must come from an earlier insert or
        /// read; failures are logged, not thrown.
        /// </summary>
        public async Task Update(PurchasedProductData product)
        {
            if (product == null)
            {
                return;
            }

            try
            {
                await _database.RunInTransaction(trans =>
                {
                    trans.Update(product);
                });
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }
        }
    }
}
