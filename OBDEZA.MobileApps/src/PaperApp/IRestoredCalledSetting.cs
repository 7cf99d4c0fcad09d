/*
 * Persists one flag recording whether restore has already been called.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    public interface IRestoredCalledSetting
    {
        bool IsRestoredCalled { get; set; }
    }
}
