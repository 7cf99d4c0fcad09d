/*
 * One settings entry: a display name and its SettingsViewType, both fixed in the constructor
 * through private setters.
 */
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels.Enums;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class SettingsViewModel
    {
        public SettingsViewModel(string name, SettingsViewType viewType)
        {
            Name = name;
            ViewType = viewType;
        }

        public string Name { get; private set; }

        public SettingsViewType ViewType { get; private set; }
    }
}
