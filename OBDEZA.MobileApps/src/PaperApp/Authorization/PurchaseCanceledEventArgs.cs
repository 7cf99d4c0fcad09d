/*
 * Declares an empty class with no members or data.
 */
namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    public class PurchaseCanceledEventArgs
    {
    }
}
