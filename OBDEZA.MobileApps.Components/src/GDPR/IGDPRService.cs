using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.GDPR
{
    /// <summary>
    /// The consent screen's service (platform-implemented): which purposes the user is asked about
    /// and what the user chose.
    /// </summary>
    public interface IGDPRService
    {
        IReadOnlyList<string> PurposeIds { get; }

        bool GetConsent(string purposeId);

        void SetConsent(string purposeId, bool consent);
    }
}
