/*
 * Carries one page of publication content for display: page number, section, title, body, asset
 * path, ads and a data layer. It holds no logic, and the debugger shows only PageNumber.
 */
using System.Collections.Generic;
using System.Diagnostics;
using OBDEZA.MobileApps.Components.Tracking.UI;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    [DebuggerDisplay("PageNumber = {PageNumber}")]
    public class PublicationContentViewModel : BaseViewModel, IDataLayerViewModel
    {
        public string Section { get; set; }

        public int Version { get; set; }
        public int PageNumber { get; set; }

        public bool DownloadComplete { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string ExternalId { get; set; }
        public string PublicationKey { get; set; }

        public IDictionary<string, string> DataLayer { get; set; }

        public string AssetPath { get; set; }

        public List<PublicationAdheseAdViewModel> AdheseAds { get; set; }
    }
}
