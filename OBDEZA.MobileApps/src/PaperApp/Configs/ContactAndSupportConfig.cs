using OBDEZA.MobileApps.Utilities.Configuration;

namespace OBDEZA.MobileApps.PaperApp.Configs
{
  /// <summary>
  /// This class contains all the information for the ContactAndSupport.
  /// Update the values of the Properties to make it work for your Title.
  /// </summary>
  public class ContactAndSupportConfig
  {
    public string ContactEmail => "newsroom@dailypaper.example";

    public string ContactNumber => "02/000 00 00";

    /// <summary>
    /// YOUR_MESSAGE_FORM_ID must be replaced for the title.
    /// </summary>
    public string MessageUrl => "https://interactive.dailypaper.example/optiext/optiextension.dll?ID=YOUR_MESSAGE_FORM_ID";

    /// <summary>
    /// Empty means no correction form for this title.
    /// </summary>
    public string CorrectionUrl => "";

    public string FaqUrl => "http://www.dailypaper.example/digitaallezen/faq";

    public string ManualUrl => "http://www.dailypaper.example/digitaallezen";

    public string PrivacyAndConditionsUrl => "http://publisher.example/privacy-policy-av";

    public string MoreInfoUrl => "http://www.dailypaper.example/digitaallezen/faq";
  }
}
