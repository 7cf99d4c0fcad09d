/*
 * Contract for objects carrying a single read-write DataLayer string value.
 */
namespace OBDEZA.MobileApps.Data
{
    public interface IDataLayerData
    {
       string DataLayer { get; set; }
       
    }
}
