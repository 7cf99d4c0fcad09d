using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using OBDEZA.MobileApps.PaperApp.Droid.Background;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Custom;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Interfaces;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using PubSub;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    /// <summary>
    /// The main screen: the vitrine of the newest editions for the reader's region, the archive by
    /// category, and the side menu. The stored editions show first; the server's list follows.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : BaseActivity, IRefreshable
    {
        public const int CitiesRequestCode = 8049;

        private readonly PublicationOverviewContainerController _overviewController;
        private readonly PublicationArchiveContainerController _archiveController;
        private readonly IPublicationTabHelper _publicationTabHelper;
        private readonly Lazy<IPublicationReadSetting> _publicationReadSetting;
        private readonly Lazy<IDialogService> _dialogService;

        private ExtendedFullWidthDrawerLayout _drawer;
        private TextView _title;
        private TextView _vitrineTab;
        private TextView _archiveTab;
        private TextView _lastRefresh;
        private VitrineView _vitrineView;
        private View _vitrineScroll;
        private ArchiveView _archiveView;
        private EmptyStateView _emptyState;
        private MenuView _menuView;
        private bool _archiveShown;
        private bool _archiveLoaded;
        private Action<UpdateVitrineAndArchiveCacheFinishedEvent> _cacheUpdated;

        public MainActivity()
        {
            _overviewController = App.Container.Resolve<PublicationOverviewContainerController>();
            _archiveController = App.Container.Resolve<PublicationArchiveContainerController>();
            _publicationTabHelper = App.Container.Resolve<IPublicationTabHelper>();
            _publicationReadSetting = App.Container.Resolve<Lazy<IPublicationReadSetting>>();
            _dialogService = App.Container.Resolve<Lazy<IDialogService>>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Main);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.Main_Toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = string.Empty;

            _drawer = FindViewById<ExtendedFullWidthDrawerLayout>(Resource.Id.Main_DrawerLayout);
            _title = FindViewById<TextView>(Resource.Id.Main_Title);
            _vitrineTab = FindViewById<TextView>(Resource.Id.Main_VitrineTab);
            _archiveTab = FindViewById<TextView>(Resource.Id.Main_ArchiveTab);
            _lastRefresh = FindViewById<TextView>(Resource.Id.Main_LastRefresh);
            _vitrineView = FindViewById<VitrineView>(Resource.Id.Main_VitrineView);
            _vitrineScroll = (View)_vitrineView.Parent;
            _archiveView = FindViewById<ArchiveView>(Resource.Id.Main_ArchiveView);
            _emptyState = FindViewById<EmptyStateView>(Resource.Id.Main_EmptyState);
            _menuView = FindViewById<MenuView>(Resource.Id.Main_MenuView);

            _title.Text = DisplayValues.Paper_Name;
            _vitrineTab.Text = DisplayValues.Vitrine_Title;
            _archiveTab.Text = DisplayValues.Archive_Title;
            _emptyState.InitView(Resource.Drawable.Second_newspaper, DisplayValues.Empty_state_description_vitrine, DisplayValues.Empty_state_buttontext_vitrine);

            _vitrineTab.Click += OnVitrineTabClicked;
            _archiveTab.Click += OnArchiveTabClicked;
            _vitrineView.PublicationSelected += OnPublicationSelected;
            _archiveView.PublicationSelected += OnPublicationSelected;
            _emptyState.OnReloadClicked = OnReloadClicked;
            _menuView.OnMenuItemClicked = OnMenuItemClicked;
            _menuView.ReadingPreferenceClicked += OnReadingPreferenceClicked;

            _publicationTabHelper.InitMainActivity(this);

            // The maintenance service also fills the caches; when it finishes, the screen reloads
            // from the database.
            _cacheUpdated = e => RunOnUiThread(() => ShowStoredData().Forget());
            this.Subscribe(_cacheUpdated);

            ShowTab(false);
            BackgroundMaintenance.Start(this, false);
            LoadVitrine().Forget();
        }

        protected override void OnResume()
        {
            base.OnResume();
            _menuView?.AttachHandlers();
            _emptyState?.AttachHandlers();

            if (_overviewController.ShouldRefreshVitrine)
            {
                _overviewController.RegionUpdateFinished();
                Refresh();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            _menuView?.DetachHandlers();
            _emptyState?.DetachHandlers();
        }

        public void Refresh()
        {
            _archiveLoaded = false;
            LoadVitrine().Forget();
            if (_archiveShown)
                LoadArchive().Forget();
        }

        private async Task LoadVitrine()
        {
            try
            {
                var stored = await _overviewController.GetVitrineFromDatabase();
                ShowVitrine(stored, false);

                await _overviewController.UpdateVitrineCache();
                var fresh = await _overviewController.GetVitrineFromDatabase();
                ShowVitrine(fresh, true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Loading the vitrine failed");
                ShowVitrine(null, true);
            }
        }

        private async Task ShowStoredData()
        {
            try
            {
                ShowVitrine(await _overviewController.GetVitrineFromDatabase(), true);
                if (_archiveLoaded)
                    ShowArchive(await _archiveController.GetArchiveFromDatabase());
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Reloading the stored editions failed");
            }
        }

        /// <summary>
        /// An empty vitrine shows the empty state: loading while the server is still asked, with a
        /// reload button once it answered.
        /// </summary>
        private void ShowVitrine(PublicationOverviewViewModel vitrine, bool final)
        {
            RunOnUiThread(() =>
            {
                if (IsFinishing)
                    return;
                _lastRefresh.Text = _overviewController.LastRefreshTimeText;
                var publications = vitrine?.Publications;
                if (publications != null && publications.Any())
                {
                    _emptyState.Visibility = ViewStates.Gone;
                    _vitrineView.InsertData(publications);
                    ShowTab(_archiveShown);
                }
                else if (!_archiveShown)
                {
                    _vitrineScroll.Visibility = ViewStates.Gone;
                    _emptyState.Visibility = ViewStates.Visible;
                    if (final)
                        _emptyState.StopLoading();
                    else
                        _emptyState.StartLoading();
                }
            });
        }

        private async Task LoadArchive()
        {
            try
            {
                var stored = await _archiveController.GetArchiveFromDatabase();
                ShowArchive(stored);
                var fresh = await _archiveController.GetArchive();
                _archiveLoaded = true;
                ShowArchive(fresh);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Loading the archive failed");
            }
        }

        private void ShowArchive(PublicationArchiveViewModel archive)
        {
            if (archive == null)
                return;
            RunOnUiThread(() =>
            {
                if (!IsFinishing)
                    _archiveView.InsertArchiveData(archive);
            });
        }

        private void ShowTab(bool archive)
        {
            _archiveShown = archive;
            _vitrineScroll.Visibility = archive ? ViewStates.Gone : ViewStates.Visible;
            _archiveView.Visibility = archive ? ViewStates.Visible : ViewStates.Gone;
            if (archive)
                _emptyState.Visibility = ViewStates.Gone;
            _vitrineTab.Selected = !archive;
            _archiveTab.Selected = archive;
        }

        private void OnVitrineTabClicked(object sender, EventArgs e)
        {
            ShowTab(false);
            ShowStoredData().Forget();
        }

        private void OnArchiveTabClicked(object sender, EventArgs e)
        {
            ShowTab(true);
            if (!_archiveLoaded)
                LoadArchive().Forget();
        }

        private void OnReloadClicked(object sender, EventArgs e)
        {
            _emptyState.StartLoading();
            LoadVitrine().Forget();
        }

        private void OnPublicationSelected(object sender, PublicationViewModel publication)
        {
            _publicationTabHelper.PublicationSelected(publication).Forget();
        }

        private void OnMenuItemClicked(MenuItemType menuItem)
        {
            CloseDrawer();
            switch (menuItem)
            {
                case MenuItemType.SwitchRegion:
                    StartActivityForResult(new Intent(this, typeof(CitiesActivity)), CitiesRequestCode);
                    break;
                case MenuItemType.Paywall:
                    StartActivityForResult(PaywallActivity.CreateIntent(true, DateTime.Today), PaywallActivity.PayWallRequestCode);
                    break;
                case MenuItemType.ContactAndSupport:
                    StartActivity(typeof(ContactAndSupportActivity));
                    break;
                case MenuItemType.Settings:
                    StartActivity(typeof(SettingsActivity));
                    break;
            }
        }

        /// <summary>
        /// The two reading preferences as the two buttons of one question.
        /// </summary>
        private async void OnReadingPreferenceClicked(object sender, EventArgs e)
        {
            try
            {
                CloseDrawer();
                var preferences = _publicationReadSetting.Value.GetReadingPreferences();
                if (preferences == null || preferences.Count < 2)
                    return;

                var first = await _dialogService.Value.ShowConfirmationAlertAsync(DisplayValues.Menu_ReadingPreference, string.Empty, preferences[0].Name, preferences[1].Name);
                var chosen = first ? preferences[0] : preferences[1];
                _publicationReadSetting.Value.SetValue(chosen.Preference, true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Reading preference not changed");
            }
        }

        private void CloseDrawer()
        {
            if (_drawer.IsDrawerOpen((int)GravityFlags.Start))
                _drawer.CloseDrawer((int)GravityFlags.Start);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                if (_drawer.IsDrawerOpen((int)GravityFlags.Start))
                    _drawer.CloseDrawer((int)GravityFlags.Start);
                else
                    _drawer.OpenDrawer((int)GravityFlags.Start);
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            if (_drawer.IsDrawerOpen((int)GravityFlags.Start))
            {
                _drawer.CloseDrawer((int)GravityFlags.Start);
                return;
            }
            base.OnBackPressed();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == CitiesRequestCode)
            {
                if (resultCode == Result.Ok)
                {
                    _overviewController.RegionUpdateFinished();
                    Refresh();
                }
                return;
            }
            _publicationTabHelper.OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            this.Unsubscribe(_cacheUpdated);
            _publicationTabHelper.RemoveMainActivity();
            // The views are missing when OnCreate did not get through the layout.
            if (_vitrineTab != null) _vitrineTab.Click -= OnVitrineTabClicked;
            if (_archiveTab != null) _archiveTab.Click -= OnArchiveTabClicked;
            if (_vitrineView != null) _vitrineView.PublicationSelected -= OnPublicationSelected;
            if (_archiveView != null) _archiveView.PublicationSelected -= OnPublicationSelected;
            if (_menuView != null)
            {
                _menuView.ReadingPreferenceClicked -= OnReadingPreferenceClicked;
                _menuView.Destroy();
            }
        }
    }
}
