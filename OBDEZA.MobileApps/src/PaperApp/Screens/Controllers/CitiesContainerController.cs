/*
 * Fetches the publication city list from the REST service once, caches it for the controller's
 * lifetime and marks the city whose zip code is stored in the settings. Searching filters that
 * cache, so it returns null until GetCityList has succeeded. Choosing a city saves its zip code
 * and, when the cache holds that zip code, reports the city name to the event tracker.
 */
using System;
using System.Linq;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Screens.Controllers
{
    public class CitiesContainerController
    {
        private readonly IRestService<System.Collections.Generic.List<PublicationCity>> _cityRestService;
        private readonly IAppConfig _appConfig;
        private readonly ICitySetting _citySettings;
        private readonly IDialogService _dialogService;
        private readonly IConnectivity _connectivity;
        private readonly IEventTracker _eventTracker;
        private readonly IPaperAppDataLayerFactory _dataLayerFactory;
        /// <summary>
        /// Stays null after an offline call, a thrown request or an empty result, so the next
        /// GetCityList call fetches again.
        /// </summary>
        private CityListViewModel _cityListViewModel;

        public CitiesContainerController(IRestService<System.Collections.Generic.List<PublicationCity>> cityRestService, IAppConfig appConfig, ICitySetting citySettings, IDialogService dialogService, IConnectivity connectivity, IEventTracker eventTracker, IPaperAppDataLayerFactory dataLayerFactory)
        {
            _cityRestService = cityRestService;
            _appConfig = appConfig;
            _citySettings = citySettings;
            _dialogService = dialogService;
            _connectivity = connectivity;
            _eventTracker = eventTracker;
            _dataLayerFactory = dataLayerFactory;
        }

        public async Task<CityListViewModel> GetCityList()
        {
            if (_cityListViewModel == null)
            {
                if (_connectivity.IsConnected)
                {
                    var url = $"{_appConfig.ApiVersionURL}/publication/cities";
                    try
                    {
                        var result = await _cityRestService.Get(url, false);
                        if (result != null && result.Any())
                        {
                            // Cities are sorted by the 'Name (ZipCode)' text that search also
                            // matches on; an empty result builds nothing and shows no alert.
                            _cityListViewModel = new CityListViewModel
                            {
                                Cities = result.Select(x => new CityViewModel(x.CityName, x.ZipCode)).OrderBy(x => x.ToString()).ToList()
                            };
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Warning(e, @"Get Citylist failed");
                        // The cache stays null, so this call returns null.
                        _dialogService.ShowAlert(string.Empty, DisplayValues.Settings_Editions_GetCitiesFailed, DisplayValues.Ok);
                    }
                }
                else
                {
                    _dialogService.ShowAlert(DisplayValues.NoInternetConnection, DisplayValues.NoInternetConnectionErrorMessage, DisplayValues.Ok);
                }
            }
            // Runs on every call, cached or not, so a zip code saved since the fetch is reflected;
            // an empty stored zip code keeps the previous selection.
            _cityListViewModel?.SetSelectedCity(_citySettings.ZipCode);
            return _cityListViewModel;
        }

        public CityListViewModel GetSearchedCityList(string searchText)
        {
            if (!string.IsNullOrEmpty(searchText))
            {
                // Case-insensitive substring match on 'Name (ZipCode)', so 'aal' and '930' both
                // find 'Aalst (9300)'. The new list keeps the cached SelectedCity even when that
                // city is filtered out, and the cache itself is left unchanged.
                searchText = searchText.ToLower();
                if (_cityListViewModel != null)
                {
                    var result = new CityListViewModel
                    {
                        SelectedCity = _cityListViewModel.SelectedCity,
                        Cities = _cityListViewModel.Cities.Where(x => x.ToString().ToLower().Contains(searchText)).ToList()
                    };

                    return result;
                }
            }

            // Empty search text, or no cache yet, returns the cache itself, which may be null.
            return _cityListViewModel;
        }

        public void SetSelectedCity(string zipCode)
        {
            // The zip code is saved even when no list has been loaded yet.
            _citySettings.ZipCode = zipCode;

            if (_cityListViewModel != null)
            {
                _cityListViewModel?.SetSelectedCity(zipCode);
                // A non-empty zip code with no match clears SelectedCity and tracks nothing; an
                // empty one keeps the old selection and tracks it again.
                if (_cityListViewModel.SelectedCity != null)
                    _eventTracker.Track(_dataLayerFactory.BuildRegionPreference(_cityListViewModel.SelectedCity.Name));
            }
        }
    }
}
