/*
 * Package name as a const, usable where a compile-time constant is required.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    public static class PackageNameConfig
    {
        public const string PackageName = "com.example.newspaper";
    }
}
