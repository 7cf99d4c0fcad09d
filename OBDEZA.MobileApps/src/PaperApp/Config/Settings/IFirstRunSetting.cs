/*
 * Persists first-run state and whether account migration into settings has finished.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    public interface IFirstRunSetting
    {
        bool IsFirstRun { get; set; }

        bool AccountMigrationToSettingsFinished { get; set; }
    }
}
