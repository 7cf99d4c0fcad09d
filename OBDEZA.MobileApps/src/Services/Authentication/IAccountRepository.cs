namespace OBDEZA.MobileApps.Services.Authentication
{
    /// <summary>
    /// Keeps the signed-in account that the identity service returned.
    /// </summary>
    public interface IAccountRepository
    {
        AuthenticationResult GetAccount();

        void SaveAccount(AuthenticationResult account);

        void DeleteAccount();
    }
}
