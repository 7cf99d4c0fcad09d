/*
 * Keeps the signed-in AuthenticationResult under one settings key, so being signed in comes down
 * to whether that key holds an account.
 */
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.Services.Authentication;

namespace OBDEZA.MobileApps.Components.Authentication
{
    /// <summary>
    /// The signed-in account, kept in the settings so it survives a restart.
    /// </summary>
    public class AccountRepository : IAccountRepository
    {
        private const string AccountKey = "Authentication_Account";

        private readonly ISettingsStorage _settingsStorage;

        public AccountRepository(ISettingsStorage settingsStorage)
        {
            _settingsStorage = settingsStorage;
        }

        public AuthenticationResult GetAccount()
        {
            // The null default stands for "no account"; the authentication controller treats a
            // null here as signed out.
            return _settingsStorage.Get<AuthenticationResult>(AccountKey, null);
        }

        public void SaveAccount(AuthenticationResult account)
        {
            _settingsStorage.AddOrUpdate(AccountKey, account);
        }

        public void DeleteAccount()
        {
            // Deleting stores null under the key; the explicit type argument is needed because a
            // bare null gives the generic method nothing to infer from.
            _settingsStorage.AddOrUpdate<AuthenticationResult>(AccountKey, null);
        }
    }
}
