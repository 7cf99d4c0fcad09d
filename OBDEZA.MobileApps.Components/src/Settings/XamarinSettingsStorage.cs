using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Interfaces;

namespace OBDEZA.MobileApps.Components.Settings
{
    /// <summary>
    /// Settings kept in one JSON file ("settings.json") in the app's documents folder, which the
    /// platform's file system names (on the device its data folder). Every change is written at once,
    /// through a temporary file, so a crash never leaves a half-written file behind.
    /// </summary>
    public class XamarinSettingsStorage : ISettingsStorage
    {
        public const string FileName = "settings.json";

        private readonly object _locker = new object();
        private readonly string _filePath;
        private Dictionary<string, JToken> _values;

        public XamarinSettingsStorage(IFileSystem fileSystem)
        {
            _filePath = Path.Combine(fileSystem.DocumentsDirectory, FileName);
        }

        public T Get<T>(string key, T defaultValue)
        {
            lock (_locker)
            {
                if (key == null || !Values.TryGetValue(key, out var token) || token == null || token.Type == JTokenType.Null)
                {
                    return defaultValue;
                }

                try
                {
                    return token.ToObject<T>();
                }
                catch (Exception e)
                {
                    Logger.Warning(e, "XamarinSettingsStorage.Get " + key);
                    return defaultValue;
                }
            }
        }

        public void AddOrUpdate<T>(string key, T value)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            lock (_locker)
            {
                Values[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                Save();
            }
        }

        private Dictionary<string, JToken> Values => _values ?? (_values = Load());

        private Dictionary<string, JToken> Load()
        {
            try
            {
                if (File.Exists(_filePath))
                {
                    var values = JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(_filePath));
                    if (values != null)
                        return values;
                }
            }
            catch (Exception e)
            {
                // An unreadable file is set aside: the settings start over from their defaults.
                Logger.Error(e, "XamarinSettingsStorage.Load", new object[] { _filePath });
            }

            return new Dictionary<string, JToken>();
        }

        private void Save()
        {
            var folder = Path.GetDirectoryName(_filePath);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);

            var tempPath = _filePath + ".tmp";
            File.WriteAllText(tempPath, JsonConvert.SerializeObject(_values, Formatting.Indented));
            File.Move(tempPath, _filePath, true);
        }
    }
}
