/*
 * Fetches ad info for a target type, optionally narrowed to one publication code.
 */
namespace OBDEZA.MobileApps.PaperApp.Advertisement
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IAdvertisementService
    {
        Task<List<AdInfo>> GetAds(string publicationCode, AdTargetType targetType);

        Task<List<AdInfo>> GetAds(AdTargetType targetType);
    }
}
