/*
 * Plain data holder pairing a title with a message text.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    public class DialogMessage
    {
		public string Title { get; set; }
		public string Message { get; set; }
    }
}
