namespace OBDEZA.MobileApps.PaperApp.Configs
{
    public static class FeatureSwitchConfig
    {
        /// <summary>
        /// Fixed at build time; changing a switch needs a new build.
        /// </summary>
        public static bool TwipeCleanEnabled => true;
        public static bool ReplicaReaderOnly => false;
        public static bool EditionsEnabled => true;

        /// <summary>
        /// Controls how ads are resolved for a Publication
        /// </summary>
        public static AdvertisementServiceType AdvertisementService => AdvertisementServiceType.JsonDefinition;
    }
}
