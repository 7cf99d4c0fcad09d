namespace OBDEZA.MobileApps.Components.Settings
{
    /// <summary>
    /// A key-value store for small settings that survive an app restart.
    /// </summary>
    public interface ISettingsStorage
    {
        /// <summary>
        /// The stored value, or <paramref name="defaultValue"/> when nothing is stored under the key
        /// (or the stored value cannot be read as T).
        /// </summary>
        T Get<T>(string key, T defaultValue);

        void AddOrUpdate<T>(string key, T value);
    }
}
