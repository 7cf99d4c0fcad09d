namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    /// <summary>
    /// Separates showcase editions from archive editions, which are cached and hashed apart.
    /// </summary>
    public enum CategoryType
    {
        Vitrine,
        Archive,
        Normal = Vitrine, // names used by the repository and the data appender
        Automatic = Vitrine
    }
}
