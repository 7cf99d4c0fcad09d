/*
 * Holds the app's Autofac container in a static property and runs one-time startup work on it.
 */
using Autofac;
using OBDEZA.MobileApps.Components.GDPR;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.Services;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.PaperApp
{
    public static class CoreApp
    {
        #region Constructor
        public static IContainer Container{ get; private set;}
        /// <summary>
        /// Must run once, before anything reads Container, because the Instabug setup resolves
        /// services from it right away.
        /// </summary>
        public static void Initialize(IContainer container)
        {
            Container = container;
            InitializeInstabug();
        }

        private static void InitializeInstabug()
        {
            var deviceInformation = Container.Resolve<IDeviceInformation>();
            // Picks the key for the current platform; any platform other than iOS uses the Android
            // key.
            var instabugKey = deviceInformation.DevicePlatform == DevicePlatform.iOS ? InstabugConfig.IosKey : InstabugConfig.AndroidKey;
            
            // An empty key for this platform skips setup, so Instabug stays uninitialized.
            if(string.IsNullOrEmpty(instabugKey))
            {
                return;
            }

            var instabugProxy = Container.Resolve<IInstabugService>();

            // Init runs first, and the option calls that follow configure the instance it starts.
            instabugProxy.Init(instabugKey);
            instabugProxy.EnableIntroMessage(false);
            instabugProxy.SetPromptOptionsEnabledWithBug(true, true, false);
            instabugProxy.SetAttachmentTypesEnabled(false, true, true, false, false);

            // Adds the device id and a tablet flag to reports.
            instabugProxy.SetUserAttribute("UUID", deviceInformation.UniqueDeviceId);
            instabugProxy.SetUserAttribute("Is tablet", deviceInformation.IsTablet.ToString());
        }
        #endregion
    }
}
