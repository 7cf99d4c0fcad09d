/*
 * Kinds of action an internal link can trigger.
 */
namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    public enum InternalLinkType
    {
        None,
        Sharing,
        NavigateExternalLink,
        Mail,
        CorrectionMail,
        /// <summary>
        /// Aliases share underlying values: Regular equals NavigateExternalLink (2) and Share
        /// equals Sharing (1).
        /// </summary>
        Regular = NavigateExternalLink,
        Share = Sharing
    }
}
