/*
 * Builds the key-value context for a paywall. It holds a "publicationDate" entry, formatted
 * yyyy-MM-dd, only when a date is given; otherwise it is empty.
 */
using System;
using System.Collections.Specialized;

namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    public static class PaywallHelper
    {
        public const string PublicationDateFormat = "yyyy-MM-dd";
        public static NameValueCollection BuildPaywallContext(DateTime? publicationDate)
        {
            if (publicationDate.HasValue)
            {
                return BuildPaywallContext(publicationDate.Value.ToString(PublicationDateFormat));
            }
            return BuildPaywallContext(string.Empty);
        }

        /// <summary>
        /// A null or empty string gives an empty collection, never an entry with an empty value.
        /// </summary>
        public static NameValueCollection BuildPaywallContext(string publicationDate)
        {
            var result = new NameValueCollection();

            if (!string.IsNullOrEmpty(publicationDate))
            {
                result.Add("publicationDate", publicationDate);
            }

            return result;
        }
    }
}
