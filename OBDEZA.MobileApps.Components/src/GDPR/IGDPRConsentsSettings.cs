namespace OBDEZA.MobileApps.Components.GDPR
{
    /// <summary>
    /// The user's stored consents, one per processing purpose.
    /// </summary>
    public interface IGDPRConsentsSettings
    {
        bool DidStoreGdprConsentsOnFirstRun { get; set; }

        bool GetUserConsentForPurpose(string purposeId);

        void SetUserConsentForPurpose(string purposeId, bool value);
    }
}
