namespace OBDEZA.MobileApps.Components.Tracking
{
    /// <summary>
    /// How a publication category is read. The value of Offline doubles as the page size that
    /// loads only the category's first publication (its cover).
    /// </summary>
    public enum PublicationCategoryType
    {
        Offline = 1
    }
}
