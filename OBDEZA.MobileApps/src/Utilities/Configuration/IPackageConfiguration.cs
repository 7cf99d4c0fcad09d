/*
 * Supplies the app's configured package name.
 */
namespace OBDEZA.MobileApps.Utilities.Configuration
{
    public interface IPackageConfiguration
    {
        string PackageName { get; }
    }
}
