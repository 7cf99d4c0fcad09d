/*
 * Exposes the current reading mode read-only, so all changes go through SetValue, whose
 * fireTracking flag lets the caller choose whether tracking fires. Also lists the reading
 * preferences.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    using System.Collections.Generic;
    using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
    using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

    public interface IPublicationReadSetting
    {
        PublicationReadValue Value { get; }

        void SetValue(PublicationReadValue value, bool fireTracking);

        List<ReadingPreferenceViewModel> GetReadingPreferences();
    }
}
