using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Components.UI.Dialogs
{
    public interface IDialogService
    {
        /// <summary>Shows a message with one button; does not wait for it.</summary>
        void ShowAlert(string title, string message, string ok);

        /// <summary>Asks a question; true when the user chose <paramref name="ok"/>.</summary>
        Task<bool> ShowConfirmationAlertAsync(string title, string message, string ok, string cancel);
    }
}
