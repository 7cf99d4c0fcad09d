/*
 * Returns the read permission level as an AllowedToReadValue.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    public interface IPermissionToRead
    {
        AllowedToReadValue CheckPermissionToRead();
    }
}
