/*
 * Page kinds with explicit codes from 1, so the default value 0 names no member.
 */
namespace OBDEZA.MobileApps.Services.Models
{
    public enum PageType
    {
        Article = 1,
        Ad = 2,
        SectionHeader = 3
    }
}
