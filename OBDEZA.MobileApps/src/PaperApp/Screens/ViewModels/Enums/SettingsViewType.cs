/*
 * Identifies which settings screen to show, from push messages through profile.
 */
namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels.Enums
{
    public enum SettingsViewType
    {
        PushMessages,
        Download,
        TechnicalInfo,
        Preview,
        PrivacyAndConditions,
        LogBugOrImprovement,
        Login,
        Profile
    }
}
