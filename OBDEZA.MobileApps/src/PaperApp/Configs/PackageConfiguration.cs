/*
 * Returns the app package name through IPackageConfiguration, matching the constant in
 * PackageNameConfig.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    using OBDEZA.MobileApps.Utilities.Configuration;

    public class PackageConfiguration : IPackageConfiguration
    {
        public string PackageName => "com.example.newspaper";
    }
}
