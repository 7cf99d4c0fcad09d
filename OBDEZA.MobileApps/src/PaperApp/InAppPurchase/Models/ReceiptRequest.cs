/*
 * JSON body of a receipt request, sending the receipt data and the shared secret under their wire
 * names.
 */
using Newtonsoft.Json;
namespace OBDEZA.MobileApps.PaperApp.InAppPurchase.Models
{
    public class ReceiptRequest
    {
        [JsonProperty("receipt-data")]
        public string ReceiptData { get; set; }

        [JsonProperty("password")]
        public string SharedSecret { get; set; }
    }
}
