using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Models;

namespace OBDEZA.MobileApps.PaperApp.Configs
{
  /// <summary>
  /// Use this config to set the url's and id's for the title.
  /// Do NOT do any checks in this file (e.g. skin == "DSO" ?"url1":"url2").
  /// All titles should have their own file that implements IBrandConfig
  /// </summary>
  /// <inheritdoc />
  /// <seealso cref="T:OBDEZA.MobileApps.Utilities.Configuration.IBrandConfig" />
  public class BrandConfig : IBrandConfig
  {
    /// <summary>
    /// Empty values mean the title has no such service configured.
    /// </summary>
    public string CDNURL => "";

    public string FacebookAppId => "";

    public string FacebookAppName => "";

    public string FacebookURL => "http://m.facebook.com/dailypaper";

    public string GoogleAnalyticsTrackingId => "";

    public string SupportUrl => "http://www.dailypaper.example/digitaallezen/faq";

    public string TrackingURL => "http://paperapp.dailypaper.example";

    public string TwitterURL => "http://m.twitter.com/dailypaper";

    public string PrivacyAndConditionsUrl => "http://publisher.example/privacy-policy-av";

    public string InstagramURL => "";

    public string LoginUrl => "";

    /// <summary>
    /// "#toolboxaction#" is a token replaced with the page name to open.
    /// </summary>
    public string ToolboxUrl => "https://interactive.dailypaper.example/conversiontoolbox/#toolboxaction#.aspx?source=paper";

    /// <summary>
    /// YOUR_PAYWALL_ID must be replaced for the title.
    /// </summary>
    public string PaywallUrl => "https://interactive.dailypaper.example/optiext/optiextension.dll?ID=YOUR_PAYWALL_ID&source=paper&titel=nb";
  }
}
