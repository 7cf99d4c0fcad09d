/*
 * Builds the download settings screen, which has two list choices (automatic download type and
 * download time), an informational presets block and a "more info" link. Each list is filled from
 * the view-model lists that IDownloadSettings returns. The entry texts become the labels and the
 * ToString forms of the values become the stored entry values, and the current setting is
 * preselected. When the user picks an entry, the change handler maps the picked value back to its
 * list index and writes the matching value to IDownloadSettings. The title then becomes that
 * entry's text, so the title always shows the current choice while the summary holds fixed
 * explanatory text. Handlers are attached in OnResume and removed in OnPause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Preferences;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Custom;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Fragments.Settings
{
    public class DownloadPreferencesFragment : PreferenceFragmentCompat
    {
        private readonly IDownloadSettings _downloadSettings;
        private readonly ContactAndSupportConfig _contactAndSupportConfig;
        /// <summary>
        /// Kept after OnCreatePreferences so the change handler can turn a picked index back into a
        /// download time; its order must match the entries given to the list preference.
        /// </summary>
        private List<DownloadTimeViewModel> _downloadTimes;
        private List<AutoDownloadViewModel> _autoDownloadTypes;
        private ExtendedListPreference _autoDownload;
        private ExtendedListPreference _downloadTime;
        private Preference _moreInfo;

        public DownloadPreferencesFragment()
        {
            _downloadSettings = App.Container.Resolve<IDownloadSettings>();
            _contactAndSupportConfig = App.Container.Resolve<ContactAndSupportConfig>();
        }

        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
        {
            AddPreferencesFromResource(Resource.Xml.download_preferences);
            _moreInfo = FindPreference("Preference_DownloadPreferencesFragment_MoreInfo");
            _moreInfo.Title = DisplayValues.Settings_Download_DownloadPresetsMoreInfo;
            _downloadTime = (ExtendedListPreference)FindPreference("ExtendedListPreference_DownloadPreferencesFragment_DownloadTime");
            var autodownload = (PreferenceCategory)FindPreference("PreferenceCategory_FragmentDownloadPreferences_AutoDownload");
            autodownload.Title = DisplayValues.Settings_Download_AutoDownload;
            var keepDownloads = (PreferenceCategory)FindPreference("PreferenceCategory_FragmentDownloadPreferences_KeepDownloads");
            keepDownloads.Title = DisplayValues.Settings_Download_KeepDownloads;
            var downPresetsExtended = (ExtendedPreference)FindPreference("ExtendedPreference_FragmentDownloadPreferences_DownloadPresets");
            downPresetsExtended.TouchEnabled = false;
            downPresetsExtended.SummaryTextColor = new Color(ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.greyPaper));
            // Builds a bulleted summary in which each item starts on a new line with a tab, a
            // bullet and another tab, listing the conditions that the presets text introduces.
            string downPresetsSummary = DisplayValues.Settings_Download_DownloadPresets + "\n\t• \t" + DisplayValues.Settings_Download_SubscriptionTitle + "\n\t• \t" + DisplayValues.Settings_Download_DownloadPresetsTitle + "\n\t• \t" + DisplayValues.Conditions_Background
                + "\n\t• \t" + DisplayValues.Settings_Download_PushEnabled;
            downPresetsExtended.Summary = downPresetsSummary;
            _autoDownload = (ExtendedListPreference)FindPreference("ExtendedListPreference_DownloadPreferencesFragment_AutoDownload");
            _autoDownloadTypes = _downloadSettings.GetAutoDownloads();
            _autoDownload.NegativeButtonVisible = false;
            _autoDownload.SummaryTextColor = new Color(ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.greyPaper));
            // The title shows the text of the current setting. First throws if no entry in the
            // list matches AutoDownload, so the stored value has to be one of those that
            // GetAutoDownloads returns.
            _autoDownload.Title = _autoDownloadTypes.Where(x => x.Preference == _downloadSettings.AutoDownload).Select(x => x.Text).First();
            _autoDownload.Summary = DisplayValues.Settings_Download_AutoDownloadText;
            _autoDownload.SetEntries(_autoDownloadTypes.Select(x => x.Text).ToArray());
            // Entry values are the ToString form of each preference, and FindIndexOfValue later
            // matches picked values against these strings.
            _autoDownload.SetEntryValues(_autoDownloadTypes.Select(x => x.Preference.ToString()).ToArray());
            // Preselects the current setting in the dialog; when nothing matches (-1), no value
            // index is set.
            var selectedAutoDownload = _autoDownloadTypes.FindIndex(x => x.Preference == _downloadSettings.AutoDownload);
            if (selectedAutoDownload != -1)
            {
                _autoDownload.SetValueIndex(selectedAutoDownload);
            }
            _downloadTimes = _downloadSettings.GetDownloadTimes();
            _downloadTime.NegativeButtonVisible = false;
            _downloadTime.SummaryTextColor = new Color(ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.greyPaper));
            // Same pattern as the automatic download list: the title is the text of the entry
            // whose Time equals the stored time, and First throws when none matches.
            _downloadTime.Title = _downloadTimes.Where(x => x.Time == _downloadSettings.Time).Select(x => x.Text).First();
            _downloadTime.Summary = DisplayValues.Settings_Download_DownloadPreferenceText;
            _downloadTime.SetEntries(_downloadTimes.Select(x => x.Text).ToArray());
            _downloadTime.SetEntryValues(_downloadTimes.Select(x => x.Time.ToString()).ToArray());
            var selectedDownloadTime = _downloadTimes.FindIndex(x => x.Time == _downloadSettings.Time);
            if (selectedDownloadTime != -1)
            {
                _downloadTime.SetValueIndex(selectedDownloadTime);
            }
        }

        /// <summary>
        /// Subscriptions made here are undone in OnPause, which keeps exactly one subscription per
        /// visible period.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            _moreInfo.PreferenceClick += OnPreferenceClicked;
            _downloadTime.PreferenceChange += OnDownloadTimePreferenceChange;
            _autoDownload.PreferenceChange += AutoDownload_PreferenceChange;
        }

        public override void OnPause()
        {
            base.OnPause();
            _moreInfo.PreferenceClick -= OnPreferenceClicked;
            _downloadTime.PreferenceChange -= OnDownloadTimePreferenceChange;
            _autoDownload.PreferenceChange -= AutoDownload_PreferenceChange;
        }

        /// <summary>
        /// Only _moreInfo is disposed here; the two list preferences are just dereferenced.
        /// </summary>
        public override void OnDestroy()
        {
            _moreInfo?.Dispose();
            _moreInfo = null;
            _downloadTime = null;
            _autoDownload = null;
            base.OnDestroy();
        }

        /// <summary>
        /// Opens the configured more-info URL.
        /// </summary>
        private void OnPreferenceClicked(object sender, EventArgs e)
        {
            Utils.OpenWithMHBrowser(_contactAndSupportConfig.MoreInfoUrl);
        }

        /// <summary>
        /// NewValue is the string entry value the user picked. For example, with times [a, b, c]
        /// and b picked, FindIndexOfValue returns 1 and _downloadTimes[1].Time is saved. This
        /// relies on the entry values being in the same order as _downloadTimes.
        /// </summary>
        private void OnDownloadTimePreferenceChange(object sender, Preference.PreferenceChangeEventArgs e)
        {
            var selectedValueIndex = _downloadTime.FindIndexOfValue(e.NewValue.ToString());
            _downloadSettings.Time = _downloadTimes[selectedValueIndex].Time;
            _downloadTime.Title = _downloadTimes.Where(x => x.Time == _downloadSettings.Time).Select(x => x.Text).First();
        }

        /// <summary>
        /// Mirrors the download time handler: it maps the picked string to an index, saves that
        /// entry's Preference, then refreshes the title from the saved value.
        /// </summary>
        private void AutoDownload_PreferenceChange(object sender, Preference.PreferenceChangeEventArgs e)
        {
            var selectedValueIndex = _autoDownload.FindIndexOfValue(e.NewValue.ToString());
            _downloadSettings.AutoDownload = _autoDownloadTypes[selectedValueIndex].Preference;
            _autoDownload.Title = _autoDownloadTypes.Where(x => x.Preference == _downloadSettings.AutoDownload).Select(x => x.Text).First();
        }
    }
}
