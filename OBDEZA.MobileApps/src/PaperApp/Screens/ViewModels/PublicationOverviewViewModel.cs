/*
 * Holds the publications shown in an overview plus a data layer, and picks a cover publication.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Components.Tracking.UI;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class PublicationOverviewViewModel : BaseViewModel, IDataLayerViewModel
    {
        private PublicationViewModel _coverPublication;

        public PublicationOverviewViewModel()
        {
            Publications = new List<PublicationViewModel>();
            DataLayer = new Dictionary<string, string>();
        }

        public PublicationViewModel CoverPublication
        {
            // The cover is the publication with the lowest Sequence, computed once and cached;
            // later changes to Publications don't update it unless no cover was found.
            get { return _coverPublication ?? (_coverPublication = Publications?.OrderBy(x => x.Sequence).FirstOrDefault()); }
        }

        public List<PublicationViewModel> Publications { get; set; }

        public IDictionary<string, string> DataLayer { get; set; }
    }
}
