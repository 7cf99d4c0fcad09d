/*
 * Translates a CoverSize into the grid's GridLayoutCoverSize, one matching member each for Small,
 * Medium, Large and ExtraLarge.
 */
using OBDEZA.MobileApps.Data.Repository.Entities;

namespace OBDEZA.MobileApps.PaperApp.Helpers.Grid
{
    public static class GridLayoutCoverSizeExtensions
    {
        public static GridLayoutCoverSize Map(this CoverSize coverSize)
        {
            switch (coverSize)
            {
                case CoverSize.Small:
                    return GridLayoutCoverSize.Small;
                case CoverSize.Medium:
                    return GridLayoutCoverSize.Medium;
                case CoverSize.Large:
                    return GridLayoutCoverSize.Large;
                case CoverSize.ExtraLarge:
                    return GridLayoutCoverSize.ExtraLarge;
                // Any other value maps to Small instead of throwing.
                default:
                    return GridLayoutCoverSize.Small;
            }
        }
    }
}
