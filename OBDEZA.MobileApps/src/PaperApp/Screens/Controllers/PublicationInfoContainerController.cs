/*
 * Loads a publication with its children from the repository and maps it to an info view model,
 * returning null when nothing is found. It also builds the path to a publication's index.html.
 */
using System.IO;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Screens.Controllers
{
    public class PublicationInfoContainerController
    {
        private readonly IPublicationDownloadInfoRepository _publicationDownloadInfoRepository;

        public PublicationInfoContainerController(IPublicationDownloadInfoRepository publicationDownloadInfoRepository)
        {
            _publicationDownloadInfoRepository = publicationDownloadInfoRepository;
        }
        
        public async Task<PublicationInfoViewModel> FetchData(string publicationKey)
        {
            var publicationData = await _publicationDownloadInfoRepository.GetPublicationInfoDataWithChildren(publicationKey);
            return publicationData?.ToInfoViewModel();
        }

        public string GetIndexFilePath(string assetPath)
        {
            // Path.Combine uses the platform separator, so /docs/pub gives /docs/pub/index.html on
            // Unix-like systems.
            return Path.Combine(assetPath, "index.html");
        }
    }
}
