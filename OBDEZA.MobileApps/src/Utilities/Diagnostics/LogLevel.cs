namespace OBDEZA.MobileApps.Utilities.Diagnostics
{
    public enum LogLevel
    {
        Trace,
        Warning,
        Error
    }
}
