/*
 * Exposes the contact and support settings and builds the support screen's links: a message URL
 * tagged with account, platform and device details, a tel: link for the contact number and a
 * manual URL carrying the platform. The message link is async because it may fetch the logged-in
 * account.
 */
using OBDEZA.MobileApps.Components.Authentication;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.Utilities;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Utilities.Network;

namespace OBDEZA.MobileApps.PaperApp.Screens.Controllers
{
    public class ContactAndSupportHyperlinkHandler
    {
        private readonly ContactAndSupportConfig _contactAndSupportConfig;
        private readonly IDeviceInformation _deviceInformation;
        private readonly IAuthenticationController _authenticationController;

        public string FaqUrl => _contactAndSupportConfig.FaqUrl;

        public string ContactNumber => _contactAndSupportConfig.ContactNumber;

        public string MessageUrl => _contactAndSupportConfig.MessageUrl;

        public string PrivacyAndConditionsUrl => _contactAndSupportConfig.PrivacyAndConditionsUrl;

        /// <summary>
        /// A blank or whitespace-only MessageUrl hides the message button.
        /// </summary>
        public bool ShouldShowMessageButton => !string.IsNullOrWhiteSpace(_contactAndSupportConfig.MessageUrl);

        public ContactAndSupportHyperlinkHandler(ContactAndSupportConfig contactAndSupportConfig, IDeviceInformation deviceInformation, IAuthenticationController authenticationController)
        {
            _contactAndSupportConfig = contactAndSupportConfig;
            _deviceInformation = deviceInformation;
            _authenticationController = authenticationController;
        }

        public async Task<string> GetMessageUrl()
        {
            var url = _contactAndSupportConfig.MessageUrl;

            // The GUID parameter is added only when an account is logged in and its account object
            // is returned.
            if (_authenticationController.IsAccountLoggedIn)
            {
                var userAccount = await _authenticationController.GetUserAccount();
                if (userAccount != null)
                    url += $"&GUID={userAccount.AccountId}";
            }


            // Parameters are appended with '&' to the configured URL as is, with no '?' added. Any
            // platform other than Android is reported as IOS and sends AppVersionCode instead of
            // AppVersionName.
            url += $"&PLATFORM={(_deviceInformation.DevicePlatform == DevicePlatform.Android ? @"ANDROID" : @"IOS")}";
            url += $"&APP_VERSIE={(_deviceInformation.DevicePlatform == DevicePlatform.Android ? _deviceInformation.AppVersionName : _deviceInformation.AppVersionCode)}";
            url += $"&OS_VERSIE={_deviceInformation.SystemVersion}";
            url += $"&DEViCEUUID={_deviceInformation.UniqueDeviceId}";

            return url;
        }

        public string GetCallUrl()
        {
            var number = _contactAndSupportConfig.ContactNumber;

            // Only on iOS are slashes and spaces stripped, so '09 / 123 45 67' becomes
            // 'tel:091234567'; other platforms keep the number unchanged.
            if (_deviceInformation.DevicePlatform == DevicePlatform.iOS)
            {
                number = number.Replace(@"/", string.Empty);
                number = number.Replace(@" ", string.Empty);
            }

            return $@"tel:{number}";
        }

        public string GetManualUrl()
        {
            var queryStringBuilder = new QueryStringBuilder(_contactAndSupportConfig.ManualUrl);
            // The os value is the platform enum name lowercased, so iOS gives 'ios'.
            queryStringBuilder.Append("os", _deviceInformation.DevicePlatform.ToString().ToLower());
            return queryStringBuilder.Result;
        }
    }
}
