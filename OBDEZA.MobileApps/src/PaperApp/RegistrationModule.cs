/*
 * Builds the app's Autofac service registrations. When the module is loaded into a
 * ContainerBuilder, Load installs static error-code converters on Logger and then calls eleven
 * helper methods in sequence, and every helper adds registrations to that same builder. The
 * registrations only describe how to build each service. Instances are created when the finished
 * container resolves them, so a dependency may be registered by a helper that runs later than the
 * helper that consumes it. Helper order matters only where two registrations expose the same
 * service, because the later one is then the default.
 */
using System;
using System.Collections.Generic;
using Autofac;
using OBDEZA.MobileApps.Components.Authentication;
using OBDEZA.MobileApps.Components.Network;
using OBDEZA.MobileApps.Components.Notifications;
using OBDEZA.MobileApps.Components.Queueing;
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Components.Tracking.Data.Content;
using OBDEZA.MobileApps.Components.Tracking.SessionTracker;
using OBDEZA.MobileApps.Components.Tracking.UI;
using Newtonsoft.Json;
using OBDEZA.MobileApps.Components.UI;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.Components.Versioning;
using OBDEZA.MobileApps.Data;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.PaperApp.Advertisement;
using OBDEZA.MobileApps.PaperApp.Authorization;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Factories;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Interfaces;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Helpers;
using OBDEZA.MobileApps.PaperApp.Helpers.Grid;
using OBDEZA.MobileApps.PaperApp.Helpers.ImageCache;
using OBDEZA.MobileApps.PaperApp.Helpers.Viewer;
using OBDEZA.MobileApps.PaperApp.Layout;
using OBDEZA.MobileApps.PaperApp.Logging;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Services.Authentication.Rest;
using OBDEZA.MobileApps.Services.Helpers;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Services.Sharing;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Cdn;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Helpers;
using OBDEZA.MobileApps.Utilities.Models;
using Acr.UserDialogs;
using OBDEZA.MobileApps.Components.GDPR;

namespace OBDEZA.MobileApps.PaperApp
{
    /// <summary>
    /// Registers the app's services with Autofac. A registration without SingleInstance uses
    /// Autofac's default of one new instance per resolve. If two registrations expose the same
    /// service, the one registered later wins when a single instance is resolved, so the order of
    /// these calls matters wherever exposed services overlap.
    /// </summary>
    public class RegistrationModule : Autofac.Module
    {
        /// <summary>
        /// Autofac calls this override when the module is passed to a ContainerBuilder. Everything
        /// registered below therefore goes into that builder and becomes resolvable only after the
        /// builder is built.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

			// This sets static converters on Logger rather than adding container registrations,
			// and it runs every time the module is loaded.
			LoadLoggerErrorCodeConverters();

            // The helper order does not decide construction order. For example, TrackingService in
            // RegisterTracking uses IJsonParser from RegisterUtilities, which runs earlier, and
            // IJournalManager from RegisterNetworkComponents. Both are found at resolve time
            // whichever helper registered them.
            RegisterNetworkComponents(builder);
            RegisterControllers(builder);
            RegisterSetting(builder);
            RegisterViewModelFactories(builder);
            RegisterUtilities(builder);
            RegisterTracking(builder);
			RegisterVersionService(builder);
            RegisterPushNotification(builder);
            RegisterAuthentication(builder);
            RegisterLayout(builder);
            RegisterGdprServices(builder);
        }


        /// <summary>
        /// The ErrorCodeConverter method groups become delegates held by Logger. Logger then calls
        /// those static methods whenever it turns an error code into a developer or user message.
        /// </summary>
        private void LoadLoggerErrorCodeConverters()
        {
            Logger.SetCodeToDevMessageConverter(ErrorCodeConverter.GetDeveloperErrorMessage);
            Logger.SetCodeToUserMessageConverter(ErrorCodeConverter.GetUserErrorMessage);
        }

        /// <summary>
        /// Several registrations here are singletons, but the REST services and configuration types
        /// have no SingleInstance. A singleton whose constructor takes one of those per-resolve
        /// services keeps the single instance it received when it was built.
        /// </summary>
        private void RegisterAuthentication(ContainerBuilder builder)
        {
            builder.RegisterType<AuthenticationHelperStore>().As<IAuthenticationHelperStore>().SingleInstance();
            builder.RegisterType<AuthenticationJsonParser>().As<IAuthenticationJsonParser>().SingleInstance();

            builder.RegisterType<AuthenticationService>().As<IAuthenticationService>().SingleInstance();
            // These have no SingleInstance, so every consumer gets its own JsonRestService
            // instance.
            builder.RegisterType<JsonRestService<AuthenticationResult>>().As<IRestService<AuthenticationResult>>();
            builder.RegisterType<JsonRestService<AuthorizeResult>>().As<IRestService<AuthorizeResult>>();

            // The configuration and the cookie-expiration validation are built again on every
            // resolve, so each consumer gets its own object.
            builder.RegisterType<AuthenticationConfiguration>().As<IAuthenticationConfiguration>();
            builder.RegisterType<UserAccountCookieExpirationValidation>().As<IUserAccountCookieExpirationValidation>();

            builder.RegisterType<PurchaseManager>().As<IPurchaseManager>().SingleInstance();
            // AsSelf exposes the bridge only under its concrete type. It has no SingleInstance, so
            // each request for SignInWithCookiesBridge yields a new object.
            builder.RegisterType<SignInWithCookiesBridge>().AsSelf();
        }

        /// <summary>
        /// A RegisterType call without As exposes only the concrete class. Consumers must therefore
        /// ask for, say, PublicationOverviewContainerController itself, because no interface maps
        /// to it.
        /// </summary>
        private void RegisterControllers(ContainerBuilder builder)
        {
            builder.RegisterType<PublicationOverviewContainerController>().SingleInstance();
            builder.RegisterType<PublicationArchiveContainerController>().SingleInstance();
            builder.RegisterType<PublicationContentContainerController>().SingleInstance();

            // Unlike the neighbouring controllers, this one is not shared: each resolve creates a
            // fresh controller.
            builder.RegisterType<PublicationInfoContainerController>();
            builder.RegisterType<DiskSpaceContainerController>().SingleInstance();

            // Once As is used, Autofac no longer exposes the concrete type as well. Asking for
            // AuthenticationController directly, rather than IAuthenticationController, would fail
            // to resolve.
            builder.RegisterType<AuthenticationController>().As<IAuthenticationController>().SingleInstance();

            builder.RegisterType<AuthorizationController>().As<IAuthorizationController>().SingleInstance();
            builder.RegisterType<SplashAdContainerController>().SingleInstance();
            builder.RegisterType<CitiesContainerController>().SingleInstance();
            builder.RegisterType<ContactAndSupportHyperlinkHandler>().SingleInstance();

            // One FolderManager is shared by every consumer of IFolderManager.
            builder.RegisterType<FolderManager>().As<IFolderManager>().SingleInstance();

            // The downloaders here are created per resolve. A singleton that takes one of them in
            // its constructor keeps that single instance for the whole app lifetime.
            builder.RegisterType<FileDownloader>().As<IFileDownloader>();
            // AdDownloader is shared, unlike the per-resolve downloaders around it, so all its
            // consumers see the same object.
            builder.RegisterType<AdDownloader>().As<IAdDownloader>().SingleInstance();
            builder.RegisterType<PublicationDownloader>().As<IPublicationDownloader>();
            // A single DownloadQueueManager instance serves every consumer of
            // IDownloadQueueManager.
            builder.RegisterType<DownloadQueueManager>().As<IDownloadQueueManager>().SingleInstance();
            builder.RegisterType<OptimizedDownloader>().As<IOptimizedDownloader>();
            builder.RegisterType<ReplicaDownloader>().As<IReplicaDownloader>();
            builder.RegisterType<PublicationMaintenanceService>().As<IPublicationMaintenanceService>().SingleInstance();
            // AsImplementedInterfaces exposes every interface of the closed
            // JsonRestService<string> type, not just one.
            builder.RegisterType<JsonRestService<string>>().AsImplementedInterfaces();
            // DownloadTracker has no SingleInstance, so each resolve creates a new tracker.
            builder.RegisterType<DownloadTracker>().As<IDownloadTracker>();

            // PermissionToRead is a singleton exposed only as IPermissionToRead.
            builder.RegisterType<PermissionToRead>().As<IPermissionToRead>().SingleInstance();
        }

        private void RegisterNetworkComponents(ContainerBuilder builder)
        {
            // The ad REST services are shared singletons, while the publication REST services
            // below are created per resolve.
            builder.RegisterType<JsonRestService<List<DfpDefinition>>>()
                   .As<IRestService<List<DfpDefinition>>>()
                   .SingleInstance();
            builder.RegisterType<JsonRestService<DfpAd>>()
                   .As<IRestService<DfpAd>>()
                   .SingleInstance();
            builder.RegisterType<DfpAdService>()
                   .As<IAdvertisementService>()
                   .SingleInstance();

            // One Connectivity instance is shared through IConnectivity.
            builder.RegisterType<Connectivity>().As<IConnectivity>().SingleInstance();

            // Because this is a singleton, the Lazy<IJournalManager> that TrackingService resolves
            // also yields this one shared JournalManagerSql once its value is first read.
            builder.RegisterType<JournalManagerSql>().As<IJournalManager>().SingleInstance();
            builder.RegisterType<QueuedHttpService>().As<IQueuedHttpService>().SingleInstance();

            // RestService is built per resolve and exposed under all of its interfaces. If it
            // shares an interface with HttpClientService, which is registered later with
            // AsImplementedInterfaces, a plain resolve of that interface returns
            // HttpClientService.
            builder.RegisterType<RestService>().AsImplementedInterfaces();

            builder.RegisterType<RequestUrlBuilder>().As<IRequestUrlBuilder>().SingleInstance();
            // Combined with AsImplementedInterfaces, SingleInstance makes one HttpClientService
            // object serve all of its interfaces.
            builder.RegisterType<HttpClientService>().AsImplementedInterfaces().SingleInstance();

            builder.RegisterType<CdnImageResizingNetUrlBuilder>().As<ICdnUrlBuilder>().SingleInstance();

			// A single factory instance is handed to every consumer of IHttpClientFactory.
			builder.RegisterType<HttpClientFactory>().As<IHttpClientFactory>().SingleInstance();
            builder.RegisterType<NullHttpRequestTracker>().As<IHttpRequestTracker>().SingleInstance();

            // Each closed generic type is a separate Autofac service.
            // IRestService<PublicationContent> and IRestService<List<PublicationContent>> resolve
            // independently, and each gets its own new JsonRestService on every resolve.
            builder.RegisterType<JsonRestService<PublicationOverview>>()
                   .As<IRestService<PublicationOverview>>();
            builder.RegisterType<JsonRestService<AuthenticationDetail>>()
                   .As<IRestService<AuthenticationDetail>>();
            builder.RegisterType<JsonRestService<PublicationContent>>()
                   .As<IRestService<PublicationContent>>();

            builder.RegisterType<JsonRestService<Publication>>()
                   .As<IRestService<Publication>>();
            builder.RegisterType<JsonRestService<PublicationInfo>>()
                   .As<IRestService<PublicationInfo>>();
            builder.RegisterType<JsonRestService<List<PublicationContent>>>()
                   .As<IRestService<List<PublicationContent>>>();

            builder.RegisterType<JsonRestService<PublicationAuthorization>>()
                   .As<IRestService<PublicationAuthorization>>();

            builder.RegisterType<JsonRestService<List<PublicationCity>>>()
                   .As<IRestService<List<PublicationCity>>>();

            // The three repositories are singletons, so consumers of each repository interface
            // share one instance.
            builder.RegisterType<PublicationDownloadInfoRepository>().As<IPublicationDownloadInfoRepository>().SingleInstance();
            builder.RegisterType<JournalRepository>().As<IJournalRepository>().SingleInstance();
			// The full name selects the Data.Repository type. A short name would not compile if
			// another imported namespace also declared PurchaseRepository.
			builder.RegisterType<OBDEZA.MobileApps.Data.Repository.PurchaseRepository>().As<IPurchaseRepository>().SingleInstance();
        }

        /// <summary>
        /// GridCalculator has no As, so it resolves only by its concrete type. The other two layout
        /// types resolve only through their interfaces.
        /// </summary>
        private void RegisterLayout(ContainerBuilder builder)
        {
            builder.RegisterType<MenuLayoutManager>().As<IMenuLayoutManager>().SingleInstance();

            builder.RegisterType<GridLayoutConfiguration>().As<IGridLayoutConfiguration>().SingleInstance();
            builder.RegisterType<GridCalculator>().SingleInstance();
        }

        /// <summary>
        /// The settings types below are all singletons. A setting that takes ISettingsStorage gets
        /// the one XamarinSettingsStorage instance registered first.
        /// </summary>
        private void RegisterSetting(ContainerBuilder builder)
        {
            builder.RegisterType<XamarinSettingsStorage>().As<ISettingsStorage>().SingleInstance();

            builder.RegisterType<PublicationReadSetting>().As<IPublicationReadSetting>().SingleInstance();
            builder.RegisterType<CitySetting>().As<ICitySetting>().SingleInstance();
            builder.RegisterType<PreviewSetting>().As<IPreviewSetting>().SingleInstance();
            builder.RegisterType<DownloadSettings>().As<IDownloadSettings>().SingleInstance();

            // A single shared instance is exposed under all of its interfaces.
            builder.RegisterType<JsonRestService<SocialShareResult>>().AsImplementedInterfaces().SingleInstance();
            // SocialShareService is a singleton. If it takes one of the interfaces of the shared
            // JsonRestService<SocialShareResult>, it receives that same shared object.
            builder.RegisterType<SocialShareService>().As<ISocialShareService>().SingleInstance();

			builder.RegisterType<FirstRunSetting>().As<IFirstRunSetting>().SingleInstance();

            builder.RegisterType<AdheseSplashSettings>().As<IAdheseSplashSettings>().SingleInstance();
            // ContactAndSupportConfig has no As, so it is resolvable only as its concrete class,
            // unlike the interface-mapped configs around it.
            builder.RegisterType<ContactAndSupportConfig>().SingleInstance();

            // Each configuration type is created once and then reused by every consumer of its
            // interface.
            builder.RegisterType<PaperAppConfiguration>().As<IPaperAppConfiguration>().SingleInstance();
            builder.RegisterType<PackageConfiguration>().As<IPackageConfiguration>().SingleInstance();
            builder.RegisterType<AppConfig>().As<IAppConfig>().SingleInstance();
            builder.RegisterType<BrandConfig>().As<IBrandConfig>().SingleInstance();
            builder.RegisterType<PageSuiteConfig>().As<IPageSuiteConfig>().SingleInstance();
            builder.RegisterType<VersionUpdateConfiguration>().As<IVersionUpdateConfiguration>().SingleInstance();
            builder.RegisterType<CdnConfiguration>().As<ICdnConfiguration>().SingleInstance();
            builder.RegisterType<RestoredCalledSetting>().As<IRestoredCalledSetting>().SingleInstance();
            builder.RegisterType<LastUpdateDateSetting>().As<ILastUpdateDateSetting>().SingleInstance();
        }

        /// <summary>
        /// Handlers, the parser, the viewer, the caches and the dialog service are all singletons.
        /// IUserDialogs is the one registration here without SingleInstance.
        /// </summary>
        private void RegisterUtilities(ContainerBuilder builder)
        {
            builder.RegisterType<InternalHyperlinkHandler>().As<IHyperlinkHandler>().SingleInstance();
            builder.RegisterType<InAppPurchaseHyperlinkHandler>().As<IInAppPurchaseHyperlinkHandler>().SingleInstance();

            // This single DefaultJsonParser is also what the TrackingService lambda gets from
            // c.Resolve<IJsonParser>().
            builder.RegisterType<DefaultJsonParser>().As<IJsonParser>().SingleInstance();

            builder.RegisterType<PublicationViewer>().As<IPublicationViewer>().SingleInstance();
            builder.RegisterType<ImageCache>().As<IImageCache>().SingleInstance();

            builder.RegisterType<CoverImageHelper>().As<ICoverImageHelper>().SingleInstance();

            // DialogService is shared. If it takes IUserDialogs, it receives the static
            // UserDialogs.Instance registered below.
            builder.RegisterType<DialogService>().As<IDialogService>().SingleInstance();

            // The lambda hands back the static UserDialogs.Instance, so every resolve returns that
            // same object even without SingleInstance.
            builder.Register<IUserDialogs>(c => UserDialogs.Instance).As<IUserDialogs>();
        }

        /// <summary>
        /// SettingsViewModelFactory is exposed only by its concrete type and is created once.
        /// </summary>
        private void RegisterViewModelFactories(ContainerBuilder builder)
        {
            builder.RegisterType<SettingsViewModelFactory>().SingleInstance();
        }

        private void RegisterTracking(ContainerBuilder builder)
        {
            // ViewTracker has no SingleInstance, so each consumer of IViewTracker gets a new
            // tracker.
            builder.RegisterType<ViewTracker>().As<IViewTracker>();
            // EventTracker is created per resolve and is exposed under every interface it
            // implements.
            builder.RegisterType<EventTracker>().AsImplementedInterfaces();

            // The two data-layer factories and the attention-time service are singletons mapped to
            // single interfaces.
            builder.RegisterType<DataLayerFactory>().As<IDataLayerFactory>().SingleInstance();
            builder.RegisterType<PaperAppDataLayerFactory>().As<IPaperAppDataLayerFactory>().SingleInstance();
            builder.RegisterType<AttentionTimeService>().As<IAttentionTimeService>().SingleInstance();
            // TrackingService is built by hand so that null can be passed for ISessionTracker.
            // Resolving Lazy<IJournalManager> delays creating JournalManagerSql until the tracking
            // service first reads the value.
            builder.Register<TrackingService>(c => new TrackingService(c.Resolve<Lazy<IJournalManager>>(), c.Resolve<IJsonParser>(), (ISessionTracker)null)).As<ITrackingService>().SingleInstance();
        }

        /// <summary>
        /// VersionInfoService and VersionInfoSetting are shared.
        /// JsonRestService&lt;VersionUpdateInfo&gt; is created per resolve and exposed under every
        /// interface it implements.
        /// </summary>
        private void RegisterVersionService(ContainerBuilder builder)
        {
            builder.RegisterType<VersionInfoService>().As<IVersionInfoService>().SingleInstance();
            builder.RegisterType<VersionInfoSetting>().As<IVersionInfoSetting>().SingleInstance();
            builder.RegisterType<JsonRestService<VersionUpdateInfo>>().AsImplementedInterfaces();
        }

        /// <summary>
        /// Each GDPR and consent-wall type is a singleton reachable only through its matching
        /// interface.
        /// </summary>
        private void RegisterGdprServices(ContainerBuilder builder)
        {
            builder.RegisterType<GDPRConsentsSettings>().As<IGDPRConsentsSettings>().SingleInstance();
            builder.RegisterType<GDPRUserContractService>().As<IGDPRUserContractService>().SingleInstance();
            builder.RegisterType<HardConsentWallConfig>().As<IHardConsentWallConfig>().SingleInstance();
            builder.RegisterType<HardConsentWallSettings>().As<IHardConsentWallSettings>().SingleInstance();
        }

        /// <summary>
        /// This helper adds a single registration.
        /// </summary>
        private void RegisterPushNotification(ContainerBuilder builder)
        {
            // The parser is created per resolve and receives whichever IAppConfig the container
            // supplies.
            builder.Register(c => new DeeplinkParser(c.Resolve<IAppConfig>())).As<IDeeplinkParser>();
        }
    }
}
