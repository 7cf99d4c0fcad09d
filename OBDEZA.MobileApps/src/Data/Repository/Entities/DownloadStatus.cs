/*
 * Download lifecycle states with fixed values 0 to 3; NotStarted is the default.
 */
namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    public enum DownloadStatus
    {
        NotStarted = 0,
        Incomplete = 1,
        Complete = 2,
        Removed = 3
    }
}
