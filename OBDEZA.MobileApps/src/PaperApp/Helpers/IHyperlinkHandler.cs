/*
 * Classifies a URI: it resolves an in-app link action asynchronously, or detects zip-drop URLs.
 */
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    public interface IHyperlinkHandler
    {
        Task<InternalLinkAction> GetInternalAppLinkAction(string uri);

        bool IsZipDropUrl(string uri);
    }
}
