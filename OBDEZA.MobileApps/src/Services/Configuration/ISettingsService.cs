using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Configuration
{
    /// <summary>
    /// Remote app settings, implemented by the platform layer.
    /// </summary>
    public interface ISettingsService
    {
        Task<SettingsModel> GetSettings();
    }
}
