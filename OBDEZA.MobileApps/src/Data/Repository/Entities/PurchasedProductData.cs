/*
 * Defines an SQLite row for one store purchase, with an optional publication date and, for
 * subscriptions, an expiry time in UTC.
 */
using System;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    public class PurchasedProductData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [NotNull]
        public string ProductId { get; set; }

        [NotNull]
        public DateTime PurchaseDate { get; set; }

        public DateTime? PublicationDate { get; set; }

        public DateTime? SubscriptionExpireDateUtc { get; set; }

        public bool IsSubscription { get; set; }

        /// <summary>
        /// Computed on each read and not stored. A product with no expiry date is never expired;
        /// otherwise the date is compared with the current UTC time, so it must be stored as UTC.
        /// </summary>
        [Ignore]
        public bool IsSubscriptionExpired
        {
            get
            {
                if (!SubscriptionExpireDateUtc.HasValue)
                {
                    return false;
                }

                return SubscriptionExpireDateUtc.Value < DateTime.UtcNow;
            }
        }
    }
}
