/*
 * Exposes a single failure timeout value, expressed in milliseconds.
 */
namespace OBDEZA.MobileApps.PaperApp.Config
{
    public interface IPageSuiteConfig
    {
        int PagesuiteFailureTimeoutInMilliseconds { get; }
    }
}
