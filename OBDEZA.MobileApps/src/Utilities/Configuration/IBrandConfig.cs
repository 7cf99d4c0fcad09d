/*
 * Brand-specific URLs the app reads: tracking, support, privacy and conditions, and paywall.
 */
namespace OBDEZA.MobileApps.Utilities.Configuration
{
    public interface IBrandConfig
    {
        string TrackingURL { get; }
        string SupportUrl { get; }
        string PrivacyAndConditionsUrl { get; }
        string PaywallUrl { get; }
    }
}
