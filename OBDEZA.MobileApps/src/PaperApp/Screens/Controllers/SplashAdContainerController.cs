/*
 * Decides whether a splash ad may be shown at startup and records the display once it has
 * happened. GetSplashAd returns null when offline, when fewer than 24 hours have passed since the
 * last recorded display, or when the home ads yield no usable first ad with an image URI;
 * otherwise it returns that first ad. SplashAdShown must be called after the ad is displayed: it
 * queues the tracker request, logs a view and stores the current UTC time, which starts the next
 * 24-hour wait.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Queueing;
using OBDEZA.MobileApps.Components.Tracking.UI;
using OBDEZA.MobileApps.PaperApp.Advertisement;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Helpers.ImageCache;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Services.Network;

namespace OBDEZA.MobileApps.PaperApp.Screens.Controllers
{
    public class SplashAdContainerController
    {
        private readonly IAdheseSplashSettings _adheseSplashSetting;
        private readonly IAdvertisementService _advertisementService;
        private readonly IQueuedHttpService _queuedHttpService;
        private readonly IConnectivity _connectivity;
        private readonly IImageCache _imageCache;
        private readonly IViewTracker _viewTracker;
        private readonly IPaperAppDataLayerFactory _paperAppDataLayerFactory;

        public SplashAdContainerController(
            IAdheseSplashSettings adheseSplashSetting,
            IAdvertisementService advertisementService,
            IConnectivity connectivity,
            IImageCache imageCache,
            IViewTracker viewTracker,
            IPaperAppDataLayerFactory paperAppDataLayerFactory,
            IQueuedHttpService queuedHttpService)
        {
            _adheseSplashSetting = adheseSplashSetting;
            _advertisementService = advertisementService;
            _connectivity = connectivity;
            _imageCache = imageCache;
            _viewTracker = viewTracker;
            _paperAppDataLayerFactory = paperAppDataLayerFactory;
            _queuedHttpService = queuedHttpService;
        }

        public async Task<AdInfo> GetSplashAd()
        {
            if (!_connectivity.IsConnected)
                return null;

            // Both times are UTC. Example: last shown 23.5 hours ago gives TotalHours 23.5, so no
            // ad. A stored time in the future gives a negative span and also blocks the ad.
            var adLastShownAt = DateTime.Now.ToUniversalTime() - _adheseSplashSetting.LastShownAdDate;
            if (adLastShownAt.TotalHours < 24)
                return null;
            
            var ads = await _advertisementService.GetAds(AdTargetType.Home);
            if (ads == null || !ads.Any())
                return null;

            // Only the first returned ad is considered; the null check covers a list whose first
            // element is null.
            var splashAd = ads.FirstOrDefault();
            if (splashAd == null)
                return null;

            // An ad without an image URI has nothing to display, so it counts as no ad rather than
            // falling through to a later one.
            if (string.IsNullOrEmpty(splashAd.ImageUri))
                return null;

            return splashAd;
        }

        public void SplashAdShown(string trackerHref)
        {
            // The tracker href is handed to the queued HTTP service instead of being requested
            // directly here.
            _queuedHttpService.QueueRequest(trackerHref);
            _viewTracker.TrackView(_paperAppDataLayerFactory.BuildAdSplash());
            _adheseSplashSetting.LastShownAdDate = DateTime.Now.ToUniversalTime();
        }
    }
}
