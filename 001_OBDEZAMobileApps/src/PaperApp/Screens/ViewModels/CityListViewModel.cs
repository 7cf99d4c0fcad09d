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
        /// Only the zipcode argument is left as given while each city zip code is lowercased, so an
        /// argument holding uppercase letters never matches.
        /// </summary>
        public void SetSelectedCity(string zipcode)
        {
            // A null or empty zipcode leaves the current selection unchanged instead of clearing
            // it.
            if (!string.IsNullOrEmpty(zipcode))
            {
                SelectedCity = Cities?.FirstOrDefault(x => x.ZipCode.ToLower() == zipcode);
            }
        }
    }
}
