/*
 * Holds archive publications grouped under string keys plus a list of categories; both collections
 * start empty, so lookups work on a new instance.
 */
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Tracking.UI;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class PublicationArchiveViewModel : BaseViewModel, IDataLayerViewModel
    {
        public PublicationArchiveViewModel()
        {
            Categories = new List<PublicationCategoryViewModel>();
            ArchivePublications = new Dictionary<string, List<PublicationViewModel>>();
        }

        public Dictionary<string, List<PublicationViewModel>> ArchivePublications { get; set; }
        public List<PublicationCategoryViewModel> Categories { get; set; }

        public List<PublicationViewModel> GetPublicationsByName(string name)
        {
            // A null or empty name, or one not in the dictionary, returns null rather than
            // throwing; a found key returns the stored list itself.
            if (string.IsNullOrEmpty(name) || !ArchivePublications.ContainsKey(name))
                return null;

            return ArchivePublications[name];
        }

        public IDictionary<string, string> DataLayer { get; set; }
    }
}
