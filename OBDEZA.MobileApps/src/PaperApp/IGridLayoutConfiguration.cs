/*
 * Grid layout settings: column count, a single full-screen cover flag, and the block size for each
 * cover size.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    using OBDEZA.MobileApps.PaperApp.Helpers.Grid;

    public interface IGridLayoutConfiguration
    {
        int NumberOfColumns { get; }

        bool SingleFullScreenCover { get; }

        BlockSize GetBlockSizeForCoverSize(GridLayoutCoverSize size);
    }
}
