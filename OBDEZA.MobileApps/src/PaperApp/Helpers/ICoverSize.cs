/*
 * Exposes a cover's width and height, given separately for portrait and landscape orientation.
 */
namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    public interface ICoverSize
    {
        int CoverWidthPortrait { get; }

        int CoverHeightPortrait { get; }

        int CoverWidthLandscape { get; }

        int CoverHeightLandscape { get; }
    }
}
