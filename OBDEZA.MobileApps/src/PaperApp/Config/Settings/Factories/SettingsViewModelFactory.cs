/*
 * Builds the ordered list of settings screen entries. Push messages and download always come
 * first, followed by technical info and privacy. The preview entry is inserted between them only
 * for an account with the preview right, and the bug-report entry is appended only when both
 * platform keys are configured. A static async lock makes calls run one at a time across every
 * factory instance.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Authentication;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels.Enums;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities.Helpers;

namespace OBDEZA.MobileApps.PaperApp.Config.Settings.Factories
{
    public class SettingsViewModelFactory
    {
        /// <summary>
        /// Static, so it is shared by all instances, and concurrent GetSettings calls wait for each
        /// other.
        /// </summary>
        private static readonly AsyncLock _locker = new AsyncLock();
        private readonly IAuthenticationController _authenticationController;
        public SettingsViewModelFactory(IAuthenticationController authenticationController)
        {
            _authenticationController = authenticationController;
        }

        public async Task<List<SettingsViewModel>> GetSettings()
        {
            using (await _locker.LockAsync())
            {
                var settings = new List<SettingsViewModel>
                {
                    new SettingsViewModel(DisplayValues.Settings_PushMessages,
                        SettingsViewType.PushMessages),
                    new SettingsViewModel(DisplayValues.Settings_Download,
                        SettingsViewType.Download)
                };

                var user=await _authenticationController.GetUserAccount();
                // The property pattern fails for a null account, so having no signed-in user
                // leaves out the preview entry.
                if (user is  {HasPreviewRight: true})
                {
                    settings.Add(new SettingsViewModel(DisplayValues.Settings_Preview, SettingsViewType.Preview));
                }


                settings.Add(new SettingsViewModel(DisplayValues.Settings_TechnicalInfo, SettingsViewType.TechnicalInfo));
                settings.Add(new SettingsViewModel(DisplayValues.Settings_PrivacyAndConditions, SettingsViewType.PrivacyAndConditions));

                // Both keys must be non-empty. If either one is missing, the bug-report entry is
                // left out.
                if (!string.IsNullOrEmpty(InstabugConfig.IosKey) && !string.IsNullOrEmpty(InstabugConfig.AndroidKey))
                {
                    settings.Add(new SettingsViewModel(DisplayValues.Log_bug_improvement, SettingsViewType.LogBugOrImprovement));
                }

                return settings;
            }
        }
    }
}
