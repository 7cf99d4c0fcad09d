/*
 * Empty abstract base that several view models derive from; declares nothing.
 */
namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public abstract class BaseViewModel
    {
    }
}
