/*
 * Enumerates the four kinds of entries the app's menu code distinguishes.
 */
using Android.Views;
using Android.Widget;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
	public enum MenuItemType
	{
		SwitchRegion,
		Settings,
		ContactAndSupport,
		Paywall
	}
}
