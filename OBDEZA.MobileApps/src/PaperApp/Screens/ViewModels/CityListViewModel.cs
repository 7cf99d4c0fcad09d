using System.Collections.Generic;
using System.Linq;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class CityListViewModel
    {
        public List<CityViewModel> Cities { get; set; }
        public CityViewModel SelectedCity { get; set; }

        /// <summary>
        /// Returns null, not an empty list, when Cities is null.
        /// </summary>
        public List<string> GetCitiesStringList()
        {
            return Cities?.Select(x => x.ToString()).ToList();
        }

        /// <summary>
        /// Both the zipcode argument and each city zip code are lowercased, so the match ignores
        /// case.
        /// </summary>
        public void SetSelectedCity(string zipcode)
        {
            // A null or empty zipcode leaves the current selection unchanged instead of clearing
            // it.
            if (!string.IsNullOrEmpty(zipcode))
            {
                SelectedCity = Cities?.FirstOrDefault(x => x.ZipCode.ToLower() == zipcode.ToLower());
            }
        }
    }
}
