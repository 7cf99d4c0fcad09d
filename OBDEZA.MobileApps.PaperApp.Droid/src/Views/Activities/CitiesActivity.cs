using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    /// <summary>
    /// The region choice: the cities from the server, filtered by the search text. Choosing one
    /// stores its zip code and returns Ok to the main screen, which reloads its editions.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class CitiesActivity : BaseActivity
    {
        private readonly CitiesContainerController _citiesController;
        private EditText _search;
        private RecyclerView _list;
        private CityAdapter _adapter;

        public CitiesActivity()
        {
            _citiesController = App.Container.Resolve<CitiesContainerController>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Cities);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.Cities_Toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = DisplayValues.Settings_EditionsChoice;

            _search = FindViewById<EditText>(Resource.Id.Cities_Search);
            _search.Hint = DisplayValues.Search;
            _list = FindViewById<RecyclerView>(Resource.Id.Cities_List);
            _adapter = new CityAdapter();
            _list.SetLayoutManager(new LinearLayoutManager(this));
            _list.SetAdapter(_adapter);

            _adapter.CitySelected += OnCitySelected;
            _search.TextChanged += OnSearchTextChanged;

            LoadCities().Forget();
        }

        private async Task LoadCities()
        {
            try
            {
                var cities = await _citiesController.GetCityList();
                RunOnUiThread(() => _adapter.SetCities(cities));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Loading the cities failed");
            }
        }

        private void OnSearchTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            _adapter.SetCities(_citiesController.GetSearchedCityList(_search.Text));
        }

        private void OnCitySelected(object sender, CityViewModel city)
        {
            _citiesController.SetSelectedCity(city.ZipCode);
            SetResult(Result.Ok);
            Finish();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                SetResult(Result.Canceled);
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _adapter.CitySelected -= OnCitySelected;
            _search.TextChanged -= OnSearchTextChanged;
        }
    }
}
