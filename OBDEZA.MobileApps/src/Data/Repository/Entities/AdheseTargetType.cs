/*
 * Lists the two target kinds, Replica and Home, for stored ad entities.
 */
namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    public enum AdheseTargetType
    {
        Replica,
        Home,
    }
}
