namespace OBDEZA.MobileApps.PaperApp.Advertisement
{
    public enum AdTargetType
    {
        Replica,

        Home,
        Issue = Replica, // interstitial ads of a replica issue
        App = Replica
    }
}
