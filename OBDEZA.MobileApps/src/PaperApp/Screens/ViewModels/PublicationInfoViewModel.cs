/*
 * Describes one publication's metadata, contents and sections, and maps a page number to the
 * replica section that page falls in. Both download flags can only be set from inside the
 * assembly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using OBDEZA.MobileApps.Components.Tracking.UI;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    [DebuggerDisplay("PublicationKey = {PublicationKey}")]
    public class PublicationInfoViewModel : BaseViewModel, IDataLayerViewModel
    {
        public int Id { get; set; }

        public string ReplicaId { get; set; }
        public string ReplicaProductId { get; set; }

        public string PublicationKey { get; set; }
        public string PublicationCode { get; set; }

        public string ProductCode { get; set; }
        public string EditionCode { get; set; }
        public string BookCode { get; set; }
        public string Name { get; set; }

        public bool IsPreview { get; set; }
        public bool IsSpecial { get; set; }

        public DateTime PublicationDate { get; set; }

        public List<TableOfContentViewModel> TableOfContent { get; set; }

        public List<AdvertisementViewModel> Advertisements { get; set; }

        public List<string> Assets { get; set; }
        public List<string> Images { get; set; }

        public List<SectionViewModel> OptimizedSections { get; set; }

        public List<SectionViewModel> ReplicaSections { get; set; }

        public IDictionary<string, string> DataLayer { get; set; }

        /// <summary>
        /// Returns the last section that starts at or before that pagenumber, or null if there is none
        /// </summary>
        public SectionViewModel GetReplicaSectionForPageNumber(int pageNumber)
        {
            // Without replica sections there is nothing to match, so null is returned.
            if (ReplicaSections == null)
                return null;
            // Sorting by start page makes the last section starting at or before the page the one
            // that contains it; e.g. starts 1, 5 and 12 with page 7 give the section starting at
            // 5, and page 0 gives null. Sections sharing a start page keep their list order, so
            // the later one wins.
            var sorted = ReplicaSections.OrderBy(x => x.StartPageNumber);

            SectionViewModel result = null;
            if (sorted != null && sorted.Any())
            {
                result = sorted.LastOrDefault(x => x.StartPageNumber <= pageNumber);
            }

            return result;
        }

        public bool IsDownloadedOptimized { get; internal set; }
        public bool IsDownloadedReplica { get; internal set; }
    }
}
