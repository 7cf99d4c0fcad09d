/*
 * Event arguments wrapping one SettingsViewModel, fixed at construction, that is passed to
 * listeners.
 */
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class SelectedSettingEventArgs : EventArgs
    {
        public SelectedSettingEventArgs(SettingsViewModel setting)
        {
            Setting = setting;
        }

        public SettingsViewModel Setting { get; private set; }
    }
}
