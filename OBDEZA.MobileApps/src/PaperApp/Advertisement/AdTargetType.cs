/*
 * Ad target kinds; App aliases Replica, so the two compare equal.
 */
namespace OBDEZA.MobileApps.PaperApp.Advertisement
{
    public enum AdTargetType
    {
        Replica,

        Home,
        App = Replica
    }
}
