/*
 * Reads and writes one JSON file in the documents directory, serialized with IJsonParser. Load
 * returns an already completed task because its read is synchronous, while Save hands back the
 * file system's write task.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Interfaces;

namespace OBDEZA.MobileApps.Services.Configuration.Storage
{
    /// <summary>
    /// Stores the remote settings as JSON in the documents folder. A missing or unreadable file
    /// gives null.
    /// </summary>
    public class SettingsServiceStorageJsonProvider : ISettingsServiceStorageProvider
    {
        private const string FileName = "remote-settings.json";
        private readonly IFileSystem _fileSystem;
        private readonly IJsonParser _jsonParser;

        public SettingsServiceStorageJsonProvider(IFileSystem fileSystem, IJsonParser jsonParser)
        {
            _fileSystem = fileSystem;
            _jsonParser = jsonParser;
        }

        /// <summary>
        /// The path is rebuilt on each access from the documents directory, so Load and Save always
        /// agree on the location.
        /// </summary>
        private string FilePath => Path.Combine(_fileSystem.DocumentsDirectory, FileName);

        public Task<SettingsModel> Load()
        {
            try
            {
                if (!_fileSystem.FileExists(FilePath))
                {
                    return Task.FromResult<SettingsModel>(null);
                }
                // A parser failure lands in the catch below and gives null, like a missing file.
                return Task.FromResult(_jsonParser.ParseJson<SettingsModel>(File.ReadAllText(FilePath)));
            }
            catch (Exception e)
            {
                Logger.Warning(e, "Stored settings unreadable");
                return Task.FromResult<SettingsModel>(null);
            }
        }

        public Task Save(SettingsModel settings)
        {
            // Nothing here is caught, so serialization or write errors reach the caller.
            return _fileSystem.WriteToFile(FilePath, _jsonParser.SerializeObject(settings));
        }
    }
}
