/*
 * Two lifecycle hooks called as the controller's view appears and disappears.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    public interface IBaseController
    {
        void Appearing();
       
        void Disappearing();
    }
}
