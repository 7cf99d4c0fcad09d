/*
 * Four cover sizes numbered 1 to 4, so the default value 0 matches no named member.
 */
namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    public enum CoverSize
    {
        Small = 1,
        Medium = 2,
        Large = 3,
        ExtraLarge = 4
    }
}
