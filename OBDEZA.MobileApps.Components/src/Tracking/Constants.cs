namespace OBDEZA.MobileApps.Components.Tracking
{
    public static class Constants
    {
        /// <summary>The tracking partner whose journal holds the app's data layers.</summary>
        public const string TrackingPartner = "mh";
    }
}
