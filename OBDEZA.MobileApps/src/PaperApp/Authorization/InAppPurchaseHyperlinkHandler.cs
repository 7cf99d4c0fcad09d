/*
 * Extracts an in-app product id from a link. The link must contain "mobileapp" and the current
 * platform's store marker, "itunes" on iOS and "playstore" otherwise; any other link yields null.
 */
using System;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    public class InAppPurchaseHyperlinkHandler : IInAppPurchaseHyperlinkHandler
    {
        private readonly IDeviceInformation _deviceInformation;
        public InAppPurchaseHyperlinkHandler(IDeviceInformation deviceInformation)
        {
            _deviceInformation = deviceInformation;
        }

        public string GetProductId(string url)
        {
            // The whole link is lower-cased, so the returned id is lower-case too.
            var urlLower = url.ToLower();
            if (urlLower.Contains("mobileapp"))//link is digit editions
            {
                if (urlLower.Contains(_deviceInformation.DevicePlatform == DevicePlatform.iOS ? "itunes" : "playstore"))
                {
                    // The link must split into exactly two parts on '='. A link with no '=' or
                    // with more than one returns null.
                    var productIdStr = urlLower.Split('=');
                    if (productIdStr.Length != 2)// we should have mobileapp=productId
                    {
                        return null;
                    }

                    return productIdStr[1];
                }

            }

            return null;
        }
    }
}
