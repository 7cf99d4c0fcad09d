/*
 * Classifies URLs by case-insensitive substring tests as store, restore, mailto or telephone
 * links. It also strips the scheme prefix to extract a mail address or phone number. Every check
 * returns false for null or empty input, and every extractor returns null for it.
 */
using System;
using System.Linq;
using OBDEZA.MobileApps.PaperApp.Advertisement;

namespace OBDEZA.MobileApps.PaperApp
{
    public static class WebviewHyperlinkHelper
    {
		public static bool IsStoreUrl(string url)
		{
			if (string.IsNullOrEmpty(url))
			    return false;

			var lowerUrl = url.ToLower();
			// The store path and an abocode marker must both appear somewhere in the URL, in any
			// order.
			var storeLinkConditionIOS = lowerUrl.Contains("mobileapp//itunes") && lowerUrl.Contains("abocode");
			var storeLinkConditionAndroid = lowerUrl.Contains("mobileapp//playstore") && lowerUrl.Contains("abocode");
			return storeLinkConditionIOS || storeLinkConditionAndroid;
		}

		public static bool IsRestoreUrl(string url)
		{
			if (string.IsNullOrEmpty(url)) return false;
			
			// Needs action=restore plus either store path; unlike IsStoreUrl, no abocode is
			// required.
			return url.ToLower().Contains("action=restore") && (url.ToLower().Contains("mobileapp//itunes") || url.ToLower().Contains("mobileapp//playstore"));
		}

		public static bool IsMailtoUrl(string url)
		{
			if (string.IsNullOrEmpty(url)) return false;
		    // Only checks the prefix and that some @ and some dot appear, not full address syntax.
		    return url.StartsWith("mailto", StringComparison.CurrentCultureIgnoreCase) && url.Contains("@") && url.Contains(".");
		}

		public static string GetMailAddress(string url)
		{
			if (string.IsNullOrEmpty(url)) return null;
			// The whole result is lowercased. Input without the prefix comes back lowercased and
			// trimmed.
			return url.ToLower().Replace("mailto:", "").Trim();
		}

        public static bool IsTelephoneUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) 
                return false;
            
            // Counts digits anywhere in the URL, e.g. tel:123 has three digits and is rejected,
            // while tel:1234 passes.
            var numbersCount = url.ToCharArray().Count(char.IsDigit);

            return url.StartsWith("tel", StringComparison.CurrentCultureIgnoreCase) &&
                   numbersCount >= 4;
        }

        public static string GetTelephoneAddress(string url)
        {
			if (string.IsNullOrEmpty(url))
				return null;
            // Only the tel: form with a colon is removed.
            return url.ToLower().Replace("tel:", "").Trim();
        }
    }
}
