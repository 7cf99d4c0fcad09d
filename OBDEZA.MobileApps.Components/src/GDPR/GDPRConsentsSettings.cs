using OBDEZA.MobileApps.Components.Settings;

namespace OBDEZA.MobileApps.Components.GDPR
{
    /// <summary>
    /// GDPR consents settings.
    /// </summary>
    public class GDPRConsentsSettings : IGDPRConsentsSettings
    {
        /// <summary>
        /// Both key names are persisted, so renaming either one makes values already saved on
        /// devices unreadable.
        /// </summary>
        private const string FirstRunKey = "GDPR_Consent_Stored_Values";
        /// <summary>
        /// A purpose key is this prefix plus the id, so "7" gives "GDPR_Consent_7". FirstRunKey
        /// shares this prefix, so the purpose id "Stored_Values" would hit the first-run flag.
        /// </summary>
        private const string GdprConsentKey = "GDPR_Consent_";
        private readonly ISettingsStorage _settingsStorage;

        /// <summary>
        /// Initializes a new instance of the <see cref="GDPRConsentsSettings"/> class.
        /// </summary>
        /// <param name="settingsStorage">Settings storage.</param>
        public GDPRConsentsSettings(ISettingsStorage settingsStorage)
        {
            _settingsStorage = settingsStorage;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:OBDEZA.MobileApps.Components.GDPR.GDPRConsentsSettings" />
        /// did store GDPR consents on first run.
        /// </summary>
        /// <value><c>true</c> if did store gdpr consents on first run; otherwise, <c>false</c>.</value>
        public bool DidStoreGdprConsentsOnFirstRun
        {
            // Reads false until a value has been stored.
            get => _settingsStorage.Get(FirstRunKey, false);
            set => _settingsStorage.AddOrUpdate(FirstRunKey, value);
        }

        /// <summary>
        /// Gets the user consent for a specified purpose.
        /// </summary>
        /// <returns>The user consent for purpose.</returns>
        /// <param name="purposeId">Purpose identifier.</param>
        public bool GetUserConsentForPurpose(string purposeId)
        {
            // A purpose with no stored value reads as false.
            return _settingsStorage.Get(GdprConsentKey + purposeId, false);
        }

        /// <summary>
        /// Sets the user consent for a specified purpose. 
        /// </summary>
        /// <param name="purposeId">Purpose identifier.</param>
        /// <param name="value">If set to <c>true</c> value.</param>
        public void SetUserConsentForPurpose(string purposeId, bool value)
        {
            _settingsStorage.AddOrUpdate(GdprConsentKey + purposeId, value);
        }
    }
}
