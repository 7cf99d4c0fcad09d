/*
 * Asset kinds with explicit numeric codes 1, 2, 3 and 5.
 */
namespace OBDEZA.MobileApps.Services.Models
{
    public enum AssetType
    {
        Css = 1,
        Javascript = 2,
        Zip = 3,
        Svg = 5
    }
}
