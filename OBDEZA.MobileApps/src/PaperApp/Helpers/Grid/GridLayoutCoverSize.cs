namespace OBDEZA.MobileApps.PaperApp.Helpers.Grid
{
    /// <summary>
    /// Enumeration representing the size of the cover in the grid of the publications
    /// </summary>
    public enum GridLayoutCoverSize
    {
        /// <summary>
        /// Values start at 1, so an unset zero matches no size; keep the numbering when adding
        /// sizes.
        /// </summary>
        Small = 1,
        Medium = 2,
        Large = 3,
        ExtraLarge = 4
    }
}
