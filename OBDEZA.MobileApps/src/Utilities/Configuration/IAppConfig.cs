using System.Collections.Generic;

namespace OBDEZA.MobileApps.Utilities.Configuration
{
    /// <summary>
    /// The app's backend settings. Only the members read outside the app's own config class are
    /// declared here.
    /// </summary>
    public interface IAppConfig
    {
        Environment Environment { get; }
        string ApplicationType { get; }
        string CustomUrlScheme { get; }
        string BrandName { get; }

        string ApiBaseURL { get; }
        string ApiVersionURL { get; }
        int ApiTimeoutSeconds { get; }
        string AuthorizationRequest { get; }
        string DomainURL { get; }
        List<string> SupportedWebsiteUrls { get; }

        string MhTrackerPreviewUrl { get; }
        string MhTrackerProductionUrl { get; }
        string ElneroTrackerPreviewUrl { get; }
        string ElneroTrackerProductionUrl { get; }
    }
}
