/*
 * Shows the technical-info settings screen: device type, unique device id, app version and OS
 * version, each as a title plus summary. Tapping the device id copies it to the clipboard and
 * confirms with an alert. Tapping the OS version copies the app's database file from the file
 * system's documents directory into the app-specific Downloads folder. The tap handlers are
 * attached in OnResume and removed in OnPause.
 */
using System;
using System.IO;
using System.Linq;
using Android.OS;
using Android.Support.V7.Preferences;
using Autofac;
using OBDEZA.MobileApps.Components.Helpers;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Interfaces;
using Environment = Android.OS.Environment;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Fragments.Settings
{
    public class TecnicalInfoPreferencesFragment : PreferenceFragmentCompat
    {
        private readonly IDeviceInformation _deviceInformation;
        private readonly IFileSystem _fileSystem;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Lazy, so the clipboard manager is only created on the first device-id tap.
        /// </summary>
        private readonly Lazy<IClipboardManager> _clipboardManager;
        private Preference _uuid;
        private Preference _os;

        public TecnicalInfoPreferencesFragment()
        {
            _deviceInformation = App.Container.Resolve<IDeviceInformation>();
            _fileSystem = App.Container.Resolve<IFileSystem>();
            _dialogService = App.Container.Resolve<IDialogService>();
            _clipboardManager = App.Container.Resolve<Lazy<IClipboardManager>>();
        }

        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
        {
            AddPreferencesFromResource(Resource.Xml.tecnical_info_preferences);
            var version = FindPreference("Preference_FragmentTechnicalInfo_Version");
            _uuid = FindPreference("Preference_FragmentTechnicalInfo_Uuid");
            var device = FindPreference("Preference_FragmentTechnicalInfo_Device");
            _os = FindPreference("Preference_FragmentTechnicalInfo_Os");
            var category = (PreferenceCategory)FindPreference("PreferenceCategory_FragmentTechnicalInfo");
            if (category != null)
            {
                category.Title = DisplayValues.Settings_TechnicalInfo;
            }
            device.Title = DisplayValues.Settings_TechnicalInfo_Device;
            device.Summary = _deviceInformation.DeviceType;
            _uuid.Title = DisplayValues.Settings_TechnicalInfo_Uuid;
            _uuid.Summary = _deviceInformation.UniqueDeviceId;
            version.Title = DisplayValues.Settings_TechnicalInfo_AppVersion;
            // The version summary joins name and code with a dot; for example, name "2.3" and code
            // 45 give "2.3.45".
            version.Summary = _deviceInformation.AppVersionName + "." + _deviceInformation.AppVersionCode;
            _os.Title = DisplayValues.Settings_TechnicalInfo_OSVersion;
            _os.Summary = _deviceInformation.SystemVersion;
        }

        /// <summary>
        /// Only the device id and OS entries react to taps; the handlers stay attached only while
        /// the fragment is resumed.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            _uuid.PreferenceClick += OnUuidPreferenceClicked;
            _os.PreferenceClick += OnOsClicked;
        }

        public override void OnPause()
        {
            base.OnPause();
            _uuid.PreferenceClick -= OnUuidPreferenceClicked;
            _os.PreferenceClick -= OnOsClicked;
        }

        /// <summary>
        /// The alert has an empty title and a fixed "Ok" button.
        /// </summary>
        private void OnUuidPreferenceClicked(object sender, Preference.PreferenceClickEventArgs e)
        {
            _clipboardManager.Value.CopyToClipboard(_deviceInformation.UniqueDeviceId);
            _dialogService.ShowAlert(string.Empty, DisplayValues.Settings_TechnicalInfo_UuidCopied, "Ok");
        }

        /// <summary>
        /// The OS version entry is used as the trigger for the database copy.
        /// </summary>
        private void OnOsClicked(object sender, Preference.PreferenceClickEventArgs e)
        {
            CopyDatabaseToDownloadFolder();
        }

        private void CopyDatabaseToDownloadFolder()
        {
            // The target is the app-specific Downloads folder, so the copy stays with this app.
            var directory = Context?.GetExternalFilesDir(Environment.DirectoryDownloads)?.AbsolutePath;
            // The database is looked up among the files that the file system lists in its
            // documents directory.
            var sharedDirectory = _fileSystem.DocumentsDirectory;
            var filesInDirectory = _fileSystem.GetFilesInDirectory(sharedDirectory);
            try
            {
                var dbName = "OBDEZA.MobileApps.PaperApp.db";
                // Matches the first listed path that ends with the database file name, ignoring
                // case; when none matches, nothing is copied.
                var dbPath = filesInDirectory.FirstOrDefault(x => x.EndsWith(dbName, StringComparison.InvariantCultureIgnoreCase));
                if (!string.IsNullOrEmpty(dbPath))
                {
                    // The copy keeps the original file name inside the Downloads directory.
                    _fileSystem.CopyFile(dbPath, Path.Combine(directory, dbName));
                }
            }
            catch (Exception ex)
            {
                // Errors from the lookup or the copy are logged and not shown to the user.
                Logger.Error(ex, "Error during copy of database do DownloadFolder");
            }
        }
    }
}
