/*
 * Empty virtual Appearing and Disappearing hooks that derived controllers can override.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    public class BaseController: IBaseController
    {
		public virtual void Appearing()
		{      
        }

		public virtual void Disappearing()
		{
		}
    }
}
