/*
 * Read-only app-wide tuning values: download and CDN image settings, offline retention,
 * per-category cache size, minimum disk space, purchase token, legal page URLs, menu width,
 * default page size and a brand read setting.
 */
namespace OBDEZA.MobileApps.PaperApp.Config
{
    public interface IPaperAppConfiguration 
    {
        int DownloadNavigatePercentage { get; }

        int CdnImageQuality { get; }

        int CdnMaxHeightOptimizedImages { get; }

        int MaxDaysPublicationOffline { get; }

        int AmountPublicationsInCachePerCategory { get; }

        long MinimumDiskSpace { get; }

        string InAppPurchaseSecurityToken { get; }

        string ConditionsUrl { get; }

        string PrivacyUrl { get; }

        int MaxMenuWidth { get; }

        int DefaultPagesize { get; }

        int BrandPublicationReadSetting { get; }
    }
}
