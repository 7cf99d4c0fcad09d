/*
 * Shows alerts and confirmations through the user-dialogs toolkit. Any exception the toolkit
 * throws is logged with the title and message, and never reaches the caller.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Components.UI
{
    /// <summary>
    /// Dialogs through the platform's dialog toolkit.
    /// </summary>
    public class DialogService : IDialogService
    {
        private readonly IUserDialogs _userDialogs;

        public DialogService(IUserDialogs userDialogs)
        {
            _userDialogs = userDialogs;
        }

        public void ShowAlert(string title, string message, string ok)
        {
            try
            {
                // The toolkit takes the message before the title, the reverse of this method's
                // parameter order.
                _userDialogs.Alert(message, title, ok);
            }
            catch (Exception e)
            {
                Logger.Error(e, "DialogService.ShowAlert", new object[] { title, message });
            }
        }

        public async Task<bool> ShowConfirmationAlertAsync(string title, string message, string ok, string cancel)
        {
            try
            {
                // Same message-before-title order as Alert. ConfigureAwait(false) lets the result
                // return on any thread, since nothing after it needs the caller's context.
                return await _userDialogs.ConfirmAsync(message, title, ok, cancel).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // A dialog that could not be shown counts as not confirmed.
                Logger.Error(e, "DialogService.ShowConfirmationAlertAsync", new object[] { title, message });
                return false;
            }
        }
    }
}
