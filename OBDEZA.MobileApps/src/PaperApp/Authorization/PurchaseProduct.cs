/*
 * Pairs a product identifier with its transaction date and time.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    public class PurchaseProduct
    {
        public string ProductIdentifier { get; set; }

        public DateTime TransactionDate { get; set; }
    }
}
