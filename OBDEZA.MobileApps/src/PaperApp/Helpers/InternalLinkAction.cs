/*
 * Result of resolving a link: the link type plus whichever text fields that type fills, such as
 * the URL in Body or a mail title.
 */
namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    public class InternalLinkAction
    {
        public InternalLinkAction(InternalLinkType internalLinkType)
        {
            LinkType = internalLinkType;
        }

        public string Body { get; set; }

        public string Title { get; set; }
    
        public string ArticleId { get; set; }

        public InternalLinkType LinkType { get; set; }

        public string CreativeId { get; set; }
    }
}
