/*
 * Writes the user's consent per purpose into the consent settings and reads the consents back as a
 * dictionary for the purposes asked about.
 */
using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.GDPR
{
    /// <summary>
    /// The user's "contract": the set of consents over the purposes, kept in the consent settings.
    /// </summary>
    public class GDPRUserContractService : IGDPRUserContractService
    {
        private readonly IGDPRConsentsSettings _consentsSettings;

        public GDPRUserContractService(IGDPRConsentsSettings consentsSettings)
        {
            _consentsSettings = consentsSettings;
        }

        public void StoreUserContract(IDictionary<string, bool> consents)
        {
            // Null consents store nothing and leave the first-run flag as it was.
            if (consents == null)
                return;

            foreach (var consent in consents)
            {
                _consentsSettings.SetUserConsentForPurpose(consent.Key, consent.Value);
            }

            // Set after the loop even for an empty dictionary, so an empty contract still counts
            // as stored.
            _consentsSettings.DidStoreGdprConsentsOnFirstRun = true;
        }

        public IDictionary<string, bool> GetUserContract(IEnumerable<string> purposeIds)
        {
            var contract = new Dictionary<string, bool>();
            // Null purposes give an empty dictionary. A repeated purpose id is set through the
            // indexer, so it ends up as a single entry instead of throwing as Add would.
            foreach (var purposeId in purposeIds ?? new string[0])
            {
                contract[purposeId] = _consentsSettings.GetUserConsentForPurpose(purposeId);
            }
            return contract;
        }
    }
}
