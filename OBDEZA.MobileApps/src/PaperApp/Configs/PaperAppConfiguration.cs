/*
 * Hard-coded implementation of IPaperAppConfiguration. Each property is expression-bodied and
 * returns a literal, so values change only by editing this class.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    using OBDEZA.MobileApps.PaperApp.Config;

    public class PaperAppConfiguration : IPaperAppConfiguration
    {
        public int DownloadNavigatePercentage => 16;
        
        public int CdnImageQuality => 85;

        public int MaxDaysPublicationOffline => 31;

        public int AmountPublicationsInCachePerCategory => 30;

        /// <summary>
        /// Decimal megabytes: 100,000,000 bytes, not 100 × 1,048,576.
        /// </summary>
        public long MinimumDiskSpace => 100000000; // 100 MB

        /// <summary>
        /// Returns a string literal compiled into the app binary.
        /// </summary>
        public string InAppPurchaseSecurityToken => "YOUR_IAP_SECURITY_TOKEN";

        public string ConditionsUrl => "http://publisher.example/voorwaarden";

        public string PrivacyUrl => "http://publisher.example/privacy";

        public int MaxMenuWidth => 350;

        public int DefaultPagesize => 10;

        public int CdnMaxHeightOptimizedImages => 3000;

        public int BrandPublicationReadSetting => 1;
    }
}
