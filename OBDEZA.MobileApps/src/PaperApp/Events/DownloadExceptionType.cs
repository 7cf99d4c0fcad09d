/*
 * Enumerates the categories a download failure can be reported under, starting with None.
 */
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public enum DownloadExceptionType
    {
        None,
        Exception,
        ApiNotFound,
        Database,
        Log
    }
}
