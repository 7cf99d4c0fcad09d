/*
 * Pairs a display name with a PublicationReadValue preference; both are fixed by the constructor
 * because their setters are private.
 */
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class ReadingPreferenceViewModel
    {
        public ReadingPreferenceViewModel(string name, PublicationReadValue preference)
        {
            Name = name;
            Preference = preference;
        }

        public string Name { get; private set; }
        public PublicationReadValue Preference { get; private set; }
    }
}
