using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Components.GDPR;

namespace OBDEZA.MobileApps.PaperApp.Droid.GDPR
{
    /// <summary>
    /// The consent purposes the app asks for on Android, with the reader's answers kept in the
    /// consent settings. Every change also stores the whole set as the user's contract.
    /// </summary>
    public class GDPRService : IGDPRService
    {
        public const string Analytics = "analytics";
        public const string Advertising = "advertising";
        public const string Personalisation = "personalisation";

        private static readonly IReadOnlyList<string> Purposes = new[] { Analytics, Advertising, Personalisation };

        private readonly IGDPRConsentsSettings _consentsSettings;
        private readonly IGDPRUserContractService _userContractService;

        public GDPRService(IGDPRConsentsSettings consentsSettings, IGDPRUserContractService userContractService)
        {
            _consentsSettings = consentsSettings;
            _userContractService = userContractService;
        }

        public IReadOnlyList<string> PurposeIds => Purposes;

        public bool GetConsent(string purposeId)
        {
            return _consentsSettings.GetUserConsentForPurpose(purposeId);
        }

        public void SetConsent(string purposeId, bool consent)
        {
            _consentsSettings.SetUserConsentForPurpose(purposeId, consent);
            _consentsSettings.DidStoreGdprConsentsOnFirstRun = true;
            _userContractService.StoreUserContract(Purposes.ToDictionary(id => id, GetConsent));
        }
    }
}
