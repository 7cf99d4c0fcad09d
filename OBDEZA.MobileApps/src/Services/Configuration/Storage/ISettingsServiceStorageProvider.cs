using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Configuration.Storage
{
    /// <summary>
    /// Keeps the last fetched remote settings on the device.
    /// </summary>
    public interface ISettingsServiceStorageProvider
    {
        Task<SettingsModel> Load();

        Task Save(SettingsModel settings);
    }
}
