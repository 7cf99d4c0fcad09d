/*
 * Read permission levels; AllowedToRead aliases Both, which leaves two distinct values.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    public enum AllowedToReadValue
    {
        Replica,

        Both,
        AllowedToRead = Both
    }
}
