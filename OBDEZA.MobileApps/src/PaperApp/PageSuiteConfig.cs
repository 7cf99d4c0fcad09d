/*
 * Supplies a fixed PagesuiteFailureTimeoutInMilliseconds of 10000, which is ten seconds.
 */
using OBDEZA.MobileApps.PaperApp.Config;

namespace OBDEZA.MobileApps.PaperApp
{
    public class PageSuiteConfig : IPageSuiteConfig
    {
        public int PagesuiteFailureTimeoutInMilliseconds => 10000;
    }
}
