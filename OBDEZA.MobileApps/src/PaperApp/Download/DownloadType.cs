/*
 * Tells whether a download was started by the user or by a push.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    public enum DownloadType
    {
        UserInitiated,

        FromPush
    }
}
