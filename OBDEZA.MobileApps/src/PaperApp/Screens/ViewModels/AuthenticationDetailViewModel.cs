/*
 * Flags and state for the current authentication and subscription, plus a debug text; it is a
 * plain property bag with no logic.
 */
namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class AuthenticationDetailViewModel : BaseViewModel
    {
        public string DebugInfo { get; set; }

        public bool HasSubscription { get; set; }
        public bool IsAnonymous { get; set; }
        public bool IsAuthenticated { get; set; }
        public bool IsTrialSubscription { get; set; }
        public int SubscriptionState { get; set; }
    }
}
