namespace OBDEZA.MobileApps.PaperApp.Data
{
    /// <summary>
    /// Names of the app's data files in its documents folder (the RegistrationModule imports this
    /// namespace).
    /// </summary>
    public static class DataFiles
    {
        public const string Database = "OBDEZA.MobileApps.PaperApp.db";
    }
}
