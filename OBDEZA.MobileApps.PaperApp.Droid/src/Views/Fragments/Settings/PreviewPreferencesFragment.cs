/*
 * Shows a settings screen with one checkbox that mirrors a preview setting obtained from the app's
 * dependency container. Preferences are inflated from an XML resource, given localized titles, and
 * the checkbox is seeded from the setting. While the fragment is resumed, each click copies the
 * checkbox state back to the setting.
 */
using Android.OS;
using Android.Support.V7.Preferences;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using Autofac;
using Preference = Android.Support.V7.Preferences.Preference;
using OBDEZA.MobileApps.PaperApp.Resources;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Fragments.Settings
{
    public class PreviewPreferencesFragment : PreferenceFragmentCompat
    {
        private readonly IPreviewSetting _previewSetting;
        private CheckBoxPreference _showAll;

        public PreviewPreferencesFragment()
        {
            // Resolved in the constructor, so the container must be built before Android creates
            // this fragment.
            _previewSetting = App.Container.Resolve<IPreviewSetting>();
        }
        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
        {
            AddPreferencesFromResource(Resource.Xml.FragmentPreviewPreferences);

            _showAll = (CheckBoxPreference)FindPreference("CheckBoxPreference_FragmentPreviewPreference");

            var _title = FindPreference("Preference_FragmentPreviewPreference");

            var _category = (PreferenceCategory)FindPreference("PreferenceCategory_FragmentPreviewPreferences");
            // Only the category may be missing from the XML; the title and checkbox lookups are
            // used without a check.
            if (_category != null)
            {
                _category.Title = DisplayValues.Settings_Preview;
            }

            _title.Summary = DisplayValues.Settings_Preview_Text;
            _showAll.Title = DisplayValues.Settings_Preview_ShowAllPublications;
            _showAll.Checked = _previewSetting.Enabled;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribing here and unsubscribing in OnPause keeps at most one handler attached
            // across resume cycles.
            _showAll.PreferenceClick += ShowAllClicked;
        }

        public override void OnPause()
        {
            base.OnPause();
            _showAll.PreferenceClick -= ShowAllClicked;
        }

        private void ShowAllClicked(object sender, Preference.PreferenceClickEventArgs e)
        {
            _previewSetting.Enabled = _showAll.Checked;
        }
    }
}
