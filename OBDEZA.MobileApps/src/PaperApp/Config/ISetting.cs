/*
 * Generic read-write holder for one setting value of type TSetting.
 */
namespace OBDEZA.MobileApps.PaperApp.Config
{
    public interface ISetting<TSetting>
    {
        TSetting Value { get; set; }
    }
}
