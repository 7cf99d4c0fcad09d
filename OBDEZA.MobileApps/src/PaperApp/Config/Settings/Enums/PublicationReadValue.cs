/*
 * Reading modes; Optimized and DesktopOptimized alias TabletOptimized, which leaves two distinct
 * values.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings.Enums
{
    public enum PublicationReadValue
    {
        TabletOptimized,
        Replica,
        Optimized = TabletOptimized,
        DesktopOptimized = TabletOptimized
    }
}
