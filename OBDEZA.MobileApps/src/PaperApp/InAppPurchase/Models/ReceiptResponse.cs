/*
 * JSON models of a receipt verification response: top-level status and environment, the receipt
 * with its in-app entries, the latest receipt info list and the latest receipt text. Most
 * properties use the wire names directly so Newtonsoft maps them without attributes; ProductId and
 * TransactionId are renamed through JsonProperty. ProductReceipt adds computed properties that
 * parse its date strings with NodaTime into UTC DateTime values and return DateTime.MinValue when
 * parsing fails. AuthorizationController reads ProductId and ExpireDate from latest_receipt_info
 * to find a renewed subscription.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NodaTime;
using NodaTime.Text;
namespace OBDEZA.MobileApps.PaperApp.InAppPurchase.Models
{
    public class ProductReceipt
    {
        /// <summary>
        /// Counts as a subscription only when both expires_date and auto_renew_adam_id are
        /// non-empty.
        /// </summary>
        public bool IsSubscription { get => !string.IsNullOrEmpty(expires_date) && !string.IsNullOrEmpty(auto_renew_adam_id); }
        public DateTime ExpireDate
        {
            get
            {
                // Expects "yyyy-MM-dd HH:mm:ss" followed by a time zone id resolved through the
                // Tzdb provider, then converts the zoned time to UTC. The pattern is rebuilt on
                // every read.
                var parseResult = ZonedDateTimePattern.CreateWithInvariantCulture("yyyy'-'MM'-'dd HH':'mm':'ss z", DateTimeZoneProviders.Tzdb).Parse(expires_date);
                if (parseResult.Success)
                {
                    return DateTime.SpecifyKind(parseResult.Value.ToDateTimeUtc(), DateTimeKind.Utc);
                }

                // MinValue makes an unparseable expiry compare as earlier than any current time,
                // so an ExpireDate > now check rejects it.
                return DateTime.MinValue;
            }
        }
        public string quantity { get; set; }

        [JsonProperty("product_id")]
        public string ProductId { get; set; }

        [JsonProperty("transaction_id")]
        public string TransactionId { get; set; }
        public string original_transaction_id { get; set; }

        /// <summary>
        /// Same parsing as ExpireDate, applied to purchase_date.
        /// </summary>
        public DateTime PurchaseDateUtc
        {
            get
            {
                var parseResult = ZonedDateTimePattern.CreateWithInvariantCulture("yyyy'-'MM'-'dd HH':'mm':'ss z", DateTimeZoneProviders.Tzdb).Parse(purchase_date);
                if (parseResult.Success)
                {
                    return DateTime.SpecifyKind(parseResult.Value.ToDateTimeUtc(), DateTimeKind.Utc);
                }

                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Raw strings as received. Only purchase_date and expires_date are parsed here; the _ms
        /// and _pst variants stay as text.
        /// </summary>
        public string purchase_date { get; set; }
        public string purchase_date_ms { get; set; }
        public string purchase_date_pst { get; set; }
        public string original_purchase_date { get; set; }
        public string original_purchase_date_ms { get; set; }
        public string original_purchase_date_pst { get; set; }
        public string expires_date { get; set; }
        public string expires_date_ms { get; set; }
        public string expires_date_pst { get; set; }
        public string web_order_line_item_id { get; set; }
        public string is_trial_period { get; set; }
        public string auto_renew_status { get; set; }
        public string auto_renew_adam_id { get; set; }
    }

    public class Receipt
    {
        public string receipt_type { get; set; }
        public string adam_id { get; set; }
        public string app_item_id { get; set; }
        public string bundle_id { get; set; }
        public string application_version { get; set; }
        public string download_id { get; set; }
        public string version_external_identifier { get; set; }
        public string receipt_creation_date { get; set; }
        public string receipt_creation_date_ms { get; set; }
        public string receipt_creation_date_pst { get; set; }
        public string request_date { get; set; }
        public string request_date_ms { get; set; }
        public string request_date_pst { get; set; }
        public string original_purchase_date { get; set; }
        public string original_purchase_date_ms { get; set; }
        public string original_purchase_date_pst { get; set; }
        public string original_application_version { get; set; }
        public List<ProductReceipt> in_app { get; set; }
    }

    public class ReceiptResponse
    {
        public string status { get; set; }
        public string environment { get; set; }
        public Receipt receipt { get; set; }
        /// <summary>
        /// Entries searched for a subscription renewed beyond its locally stored expiry.
        /// </summary>
        public List<ProductReceipt> latest_receipt_info { get; set; }
        public string latest_receipt { get; set; }
        public override string ToString()
        {
            // Receipt has no ToString override and the list uses List's own, so those two print as
            // type names, not their contents.
            return string.Format("[ReceiptResponse: status={0}, environment={1}, receipt={2}, latest_receipt_info={3}, latest_receipt={4}]", status, environment, receipt, latest_receipt_info, latest_receipt);
        }
    }
}
