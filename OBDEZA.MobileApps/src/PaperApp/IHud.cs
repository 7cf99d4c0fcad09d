/*
 * Shows or hides a HUD; ShowHud's text argument defaults to null.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    public interface IHud
    {
        bool ShouldShowHud { get; set; }

        void ShowHud(string text = null);

        void Hide();
    }
}
