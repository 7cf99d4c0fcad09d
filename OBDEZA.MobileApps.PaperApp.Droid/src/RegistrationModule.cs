/*
 * Registers the Android app's service implementations with Autofac as one module, so the container
 * maps each interface to a concrete type. Load runs one helper per area: GDPR, message handlers,
 * configuration, diagnostics, push, authentication, utilities, downloaders and the database. Most
 * services are single instances shared for the container's life. The downloaders and the
 * authentication client are not, so a new one is built for each resolve.
 */
using Autofac;
using OBDEZA.MobileApps.Components.Android.Connectivity;
using OBDEZA.MobileApps.Components.Android.Diagnostics;
using OBDEZA.MobileApps.Components.Android.Integrations.PushNotifications;
using OBDEZA.MobileApps.Components.Android.Services;
using OBDEZA.MobileApps.Components.GDPR;
using OBDEZA.MobileApps.Components.Helpers;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.Components.Network;
using OBDEZA.MobileApps.Data;
using OBDEZA.MobileApps.PaperApp.Background.HttpClient;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.Data;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Droid.Background;
using OBDEZA.MobileApps.PaperApp.Droid.Background.HttpClient;
using OBDEZA.MobileApps.PaperApp.Droid.Data;
using OBDEZA.MobileApps.PaperApp.Droid.Download;
using OBDEZA.MobileApps.PaperApp.Droid.GDPR;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using OBDEZA.MobileApps.PaperApp.Helpers;
using OBDEZA.MobileApps.PaperApp.Services;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Services.Authentication.Rest;
using OBDEZA.MobileApps.Services.Configuration;
using OBDEZA.MobileApps.Services.Configuration.Storage;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Services.Network.Handlers;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Helpers;
using ClipboardManager = OBDEZA.MobileApps.Components.Android.Helpers.ClipboardManager;
using DeviceInformation = OBDEZA.MobileApps.Components.Android.DeviceInformation;
using FileSystem = OBDEZA.MobileApps.Components.Android.FileSystem;
using InAppPurchaseData = OBDEZA.MobileApps.PaperApp.Helpers.InAppPurchaseData;
using PublicationTabHelper = OBDEZA.MobileApps.PaperApp.Helpers.PublicationTabHelper;

namespace OBDEZA.MobileApps.PaperApp.Droid
{
    public class RegistrationModule : Module
    {
        /// <summary>
        /// Each interface is registered only once in this module, and Autofac builds objects only
        /// when they are resolved, so these calls need not follow dependency order.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            RegisterGdprServices(builder);
            RegisterHandlers(builder);
            RegisterConfigurations(builder);
            RegisterDiagnosticTools(builder);
            RegisterPushNotification(builder);
            RegisterAuthentication(builder);
            RegisterUtilities(builder);
            RegisterDownloaders(builder);
            RegisterSql(builder);
        }
        
        private void RegisterDiagnosticTools(ContainerBuilder builder)
        {
            // SingleInstance makes the container create one logger and reuse it for every ILogger
            // request.
            builder.RegisterType<AppCenterLogger>().As<ILogger>().SingleInstance();
            builder.RegisterType<Services.DroidInstabugService>().As<IInstabugService>().SingleInstance();
        }

        private void RegisterPushNotification(ContainerBuilder builder)
        {
            builder.RegisterType<PushNotificationConfig>().As<IPushNotificationConfig>().SingleInstance();
            // Parser, handler, manager and notifications service are each one shared instance, so
            // every consumer that depends on the same interface gets the same object.
            builder.RegisterType<AirshipPushNotificationParser>().As<IPushNotificationParser>().SingleInstance();
            builder.RegisterType<NullPushNotificationHandler>().As<IPushNotificationHandler>().SingleInstance();
            builder.RegisterType<AirshipNotificationManager>().As<IPushNotificationManager>().SingleInstance();
            builder.RegisterType<AirshipPushNotifications>().As<IPushNotifications>().SingleInstance();
        }
        
        private void RegisterConfigurations(ContainerBuilder builder)
        {
            builder.RegisterType<PaperAppConfiguration>().As<IPaperAppConfiguration>().SingleInstance();
        }

        private void RegisterHandlers(ContainerBuilder builder)
        {
            builder.RegisterType<Components.Android.Handlers.MessageHandlerFactory>().As<IMessageHandlerFactory>().SingleInstance();
            // The lambda resolves six dependencies and runs on every resolve, because no lifetime
            // is set. Autofac throws at resolve time if any of them has no registration.
            builder.Register(c => new RestAuthenticationClient(c.Resolve<IAuthenticationConfiguration>(), c.Resolve<IAppConfig>(), c.Resolve<IJsonParser>(),
                c.Resolve<IHttpClientFactory>(), c.Resolve<IDeviceInformation>(), c.Resolve<IMessageHandlerFactory>()
            )).As<IAuthenticationClient>();
        }

        private void RegisterSql(ContainerBuilder builder)
        {
            // One Database object serves every IDatabase consumer, so all callers share its state.
            builder.RegisterType<Database>().As<IDatabase>().SingleInstance();
        }

        private void RegisterUtilities(ContainerBuilder builder)
        {
            // The FileSystem alias maps to the Android components type and is registered against
            // the Utilities IFileSystem interface.
            builder.RegisterType<FileSystem>().As<OBDEZA.MobileApps.Utilities.Interfaces.IFileSystem>().SingleInstance();
            builder.RegisterType<DeviceInformation>().As<IDeviceInformation>().SingleInstance();
            builder.RegisterType<CoverSize>().As<ICoverSize>().SingleInstance();
            builder.RegisterType<RetryPolicyProvider>().As<IRetryPolicyProvider>().SingleInstance();
            // This is the IDispatchOnUIThread that the Context extensions resolve and cache for
            // their BeginInvoke calls.
            builder.RegisterType<Dispatcher>().As<IDispatchOnUIThread>().SingleInstance();
            builder.RegisterType<ClipboardManager>().As<IClipboardManager>().SingleInstance();
            builder.RegisterType<PublicationTabHelper>().As<IPublicationTabHelper>().SingleInstance();
            builder.RegisterType<Hud>().As<IHud>().SingleInstance();
            builder.RegisterType<InAppPurchaseData>().As<IInAppPurchaseData>().SingleInstance();
            // Settings work across three registrations: the settings service, a JSON storage
            // provider and a REST service closed over SettingsModel.
            builder.RegisterType<Components.Android.Settings.SettingsService>().As<ISettingsService>().SingleInstance();
            builder.RegisterType<SettingsServiceStorageJsonProvider>().As<ISettingsServiceStorageProvider>().SingleInstance();
            // The open generic is closed over SettingsModel, so only IRestService<SettingsModel>
            // resolves from this line.
            builder.RegisterType<JsonRestService<SettingsModel>>().As<IRestService<SettingsModel>>().SingleInstance();
        }

        private void RegisterDownloaders(ContainerBuilder builder)
        {
            // With no lifetime set, Autofac's default gives each resolve a new downloader and
            // manager, so they share no state.
            builder.RegisterType<PageSuiteDownloader>().As<IPageSuiteDownloader>();
            builder.RegisterType<PageSuiteManager>().As<IPageSuiteManager>();
        }

        private void RegisterAuthentication(ContainerBuilder builder)
        {
            // Accounts and authentication cookies each get one shared repository, so account data
            // and cookie state are the same across consumers.
            builder.RegisterType<Components.Authentication.AccountRepository>().As<IAccountRepository>().SingleInstance();
            builder.RegisterType<Components.Android.Authentication.AuthenticationCookieRepository>().As<IAuthenticationCookieRepository>().SingleInstance();
        }
        
        private void RegisterGdprServices(ContainerBuilder builder)
        { 
            // The GDPR interface is written with a partial namespace, which resolves through the
            // OBDEZA.MobileApps namespace this module lives in.
            builder.RegisterType<GDPRService>().As<Components.GDPR.IGDPRService>().SingleInstance();
        }
    }
}
