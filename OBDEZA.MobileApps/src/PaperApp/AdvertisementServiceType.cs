/*
 * Single-member enum naming the only advertisement service kind declared, JsonDefinition.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    public enum AdvertisementServiceType
    {
        JsonDefinition
    }
}
