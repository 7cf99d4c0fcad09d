/*
 * Data holder pairing an integer Rel with a Url; no logic.
 */
namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class ContentViewModel : BaseViewModel
    {
        public int Rel { get; set; }
        public string Url { get; set; }
    }
}
