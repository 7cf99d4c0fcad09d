/*
 * Exposes one fixed ad base address as a static property that returns the same constant string on
 * every read.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    public static class AdConfiguration
    {
        public static string BaseUrl => "https://shared.publisher.example/paperapp/dfp/prod";
    }
}
