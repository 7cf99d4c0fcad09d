using System;

namespace OBDEZA.MobileApps.Components.Events
{
    /// <summary>
    /// Published (PubSub) when the user logged out.
    /// </summary>
    public class UserLoggedOutEventArgs : EventArgs
    {
        public UserLoggedOutEventArgs(string accountId)
        {
            AccountId = accountId;
        }

        /// <summary>The account that was logged out, if it was known.</summary>
        public string AccountId { get; }
    }
}
