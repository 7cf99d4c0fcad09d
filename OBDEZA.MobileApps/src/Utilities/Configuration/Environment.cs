namespace OBDEZA.MobileApps.Utilities.Configuration
{
    /// <summary>
    /// The backend environment the app talks to.
    /// </summary>
    public enum Environment
    {
        Production,
        Acceptance,
        Test,
        Development
    }

    public static class EnvironmentExtensions
    {
        /// <summary>
        /// Prefix put straight before an API host name; it carries its own separator, and
        /// production has none.
        /// </summary>
        public static string ToUrlPrefix(this Environment environment)
        {
            switch (environment)
            {
                case Environment.Acceptance:
                    return "acc-";
                case Environment.Test:
                    return "test-";
                case Environment.Development:
                    return "dev-";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The first label of the public website host, without a separator ("www" in production).
        /// </summary>
        public static string ToWebUrlPrefix(this Environment environment)
        {
            switch (environment)
            {
                case Environment.Acceptance:
                    return "acc";
                case Environment.Test:
                    return "test";
                case Environment.Development:
                    return "dev";
                default:
                    return "www";
            }
        }
    }
}
