using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.GDPR
{
    public interface IGDPRUserContractService
    {
        /// <summary>
        /// Stores the consents the user gave, and marks the first-run consents as stored.
        /// </summary>
        void StoreUserContract(IDictionary<string, bool> consents);

        /// <summary>
        /// The stored consent per purpose.
        /// </summary>
        IDictionary<string, bool> GetUserContract(IEnumerable<string> purposeIds);
    }
}
