/*
 * Optional anchor and fit mode values; either may be null.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    using OBDEZA.MobileApps.Utilities.Cdn;

    public interface ICdnConfiguration
    {
        Anchor? Anchor { get; }
        FitMode? FitMode { get; }
    }
}
