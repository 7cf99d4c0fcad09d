using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Factories;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Fragments.Settings;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels.Enums;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using Fragment = Android.Support.V4.App.Fragment;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    /// <summary>
    /// The settings: the menu of setting pages from the core's factory, the chosen page beside or
    /// below it, and the storage the editions take with "delete all". Privacy opens the consent
    /// settings.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SettingsActivity : BaseActivity
    {
        private readonly SettingsViewModelFactory _settingsFactory;
        private readonly DiskSpaceContainerController _diskSpaceController;
        private RecyclerView _menuList;
        private SettingsMenuItemAdapter _adapter;

        public SettingsActivity()
        {
            _settingsFactory = App.Container.Resolve<SettingsViewModelFactory>();
            _diskSpaceController = App.Container.Resolve<DiskSpaceContainerController>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Settings);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.Settings_Toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = DisplayValues.Settings;

            _menuList = FindViewById<RecyclerView>(Resource.Id.Settings_MenuList);
            _adapter = new SettingsMenuItemAdapter { SettingClicked = OnSettingClicked };
            _menuList.SetLayoutManager(new LinearLayoutManager(this));
            _menuList.SetAdapter(_adapter);

            LoadMenu().Forget();
        }

        protected override void OnResume()
        {
            base.OnResume();
            _diskSpaceController.UpdateDiskSpaceInformation();
        }

        private async Task LoadMenu()
        {
            try
            {
                var settings = await _settingsFactory.GetSettings();
                RunOnUiThread(() =>
                {
                    _adapter.MenuItems = settings;
                    _adapter.NotifyDataSetChanged();
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Settings menu not loaded");
            }
        }

        private void OnSettingClicked(SettingsViewModel setting)
        {
            Fragment page = null;
            switch (setting.ViewType)
            {
                case SettingsViewType.PushMessages:
                    page = new PushNotificationPreferencesFragment();
                    break;
                case SettingsViewType.Download:
                    page = new DownloadPreferencesFragment();
                    break;
                case SettingsViewType.Preview:
                    page = new PreviewPreferencesFragment();
                    break;
                case SettingsViewType.TechnicalInfo:
                    page = new TecnicalInfoPreferencesFragment();
                    break;
                case SettingsViewType.PrivacyAndConditions:
                    StartActivity(typeof(GdprConsentsActivity));
                    return;
                case SettingsViewType.Login:
                case SettingsViewType.Profile:
                    StartActivity(PaywallActivity.CreateIntent(false, DateTime.Today));
                    return;
                default:
                    Logger.Trace("No settings page for " + setting.ViewType);
                    return;
            }

            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.Settings_Container, page).CommitAllowingStateLoss();
        }
    }
}
