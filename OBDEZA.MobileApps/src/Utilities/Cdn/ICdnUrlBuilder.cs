/*
 * Contract for turning an image URL into a resized CDN URL; CdnImageResizingNetUrlBuilder
 * implements it with query commands.
 */
namespace OBDEZA.MobileApps.Utilities.Cdn
{
    public interface ICdnUrlBuilder
    {
        string ApplyCdnConversion(string url, int height);
        string ApplyCdnConversion(string url, int width, int height, FitMode? fitMode, Anchor? anchor);
        string ApplyCdnConversion(string url, int width, int height, FitMode fitMode, int quality, bool allowUpscale);
    }
}
