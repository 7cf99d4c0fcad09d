using System.Threading.Tasks;
using Android.App;
using Android.Content;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Activities;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Droid
{
	/// <summary>
	/// Schnittstelle für alle Tab Helper.
	/// </summary>
	public interface IPublicationTabHelper
	{
		/// <summary>
		/// Suspends the currently running publication. Active means the publication is currently visible on Android.
		/// This method DOES NOT select a publication. 
		/// This method DOES NOT show anything. Active state is toggled and publication is revalidated.
		/// </summary>
		/// <param name="publication">Publication to activate in frontend.</param>
		Task PublicationSelected(PublicationViewModel publication);

		/// <param name="main">An activity that can present the CdsFrontendActivity.</param>
		void InitMainActivity(BaseActivity main);

		/// <summary>
		/// Removes the reference to the MainActivity
		/// </summary>
		void RemoveMainActivity();

		/// <summary>
		/// Forwards activity results so the helper can react to screens it started from the main
		/// activity.
		/// </summary>
		void OnActivityResult(int requestCode, Result resultCode, Intent data);

		void Cleardata();
	}
}
