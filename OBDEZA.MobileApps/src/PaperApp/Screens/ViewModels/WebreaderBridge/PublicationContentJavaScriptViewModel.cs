/*
 * Carries a page's external id, body and page number; the debugger shows the page number and id.
 */
using System.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels.WebreaderBridge
{
    [DebuggerDisplay("PageNumber = {PageNumber}, ExternalId = {ExternalId}")]
    public class PublicationContentJavaScriptViewModel
    {
        public string ExternalId { get; set; }
        public string Body { get; set; }
        public int PageNumber { get; set; }
    }
}
