/*
 * Serves the page content of one publication to the reader. Initialize stores the publication key,
 * and Get and GetJavaScriptViewModels both query the repository with it, so Initialize must run
 * first. Get also attaches the publication's local folder as the asset path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels.WebreaderBridge;

namespace OBDEZA.MobileApps.PaperApp.Screens.Controllers
{
    public class PublicationContentContainerController
    {
        private readonly IPublicationDownloadInfoRepository _publicationDownloadInfoRepository;
        private readonly IFolderManager _folderManager;
        /// <summary>
        /// This stays null until Initialize runs. Calling Initialize again points every later query
        /// at the new publication.
        /// </summary>
        private string _publicationKey;

        public PublicationContentContainerController(IPublicationDownloadInfoRepository publicationDownloadInfoRepository, IFolderManager folderManager)
        {
            _publicationDownloadInfoRepository = publicationDownloadInfoRepository;
            _folderManager = folderManager;
        }

        public void Initialize(string publicationKey)
        {
            _publicationKey = publicationKey;
        }
        
        public async Task<PublicationContentViewModel> Get(int pageNumber)
        {
            var page = await _publicationDownloadInfoRepository.GetPageDataByPublication(_publicationKey, pageNumber);
            var item = page?.ToPublicationContentViewModel();

            // A missing page returns null without resolving a folder.
            if (item != null)
            {
                item.AssetPath = _folderManager.GetPublicationFolderPath(page?.PublicationKey);
            }

            return item;
        }

        public async Task<List<PublicationContentJavaScriptViewModel>> GetJavaScriptViewModels(IEnumerable<int> pageNumbers)
        {
            // Only pages the repository reports as not empty are mapped, so the list can be
            // shorter than pageNumbers.
            var pages = await _publicationDownloadInfoRepository.GetPagesNotEmpty(_publicationKey, pageNumbers);

            return pages.Select(x => x.ToJavaScriptViewModel()).ToList();
        }
    }
}
