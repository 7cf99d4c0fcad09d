/*
 * A city's name and zip code; its ToString text, 'Name (ZipCode)' such as 'Aalst (9300)', is what
 * lists sort and search on.
 */
namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class CityViewModel
    {
        public CityViewModel(string cityName, string zipCode)
        {
            Name = cityName;
            ZipCode = zipCode;
        }

        public string Name { get; set; }
        public string ZipCode { get; set; }

        public override string ToString()
        {
            return $"{Name} ({ZipCode})";
        }
    }
}
