/*
 * Shows the contact and support screen: a preferences fragment placed in a shared wrapper layout,
 * under a toolbar with an up button and a text logo. The parameterless constructor resolves the
 * view tracker and data-layer factory from the app container and passes them to the second
 * constructor, which only stores them. Each time OnCreate runs, it records a contact-support view
 * with the tracker.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

using OBDEZA.MobileApps.Components.Tracking.Data.App;
using OBDEZA.MobileApps.Components.Tracking.UI;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Fragments.Settings;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities;
using OBDEZA.MobileApps.PaperApp.Tracking;
using PaperAppResources = OBDEZA.MobileApps.PaperApp.Resources;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    /// <summary>
    /// Rotation and screen-size changes are handled by the running instance instead of recreating
    /// it, so OnCreate and its tracking call do not rerun on those changes.
    /// </summary>
    [Activity(ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation)]
    public class ContactAndSupportActivity : BaseActivity
    {
        private readonly IViewTracker _viewTracker;
        private readonly IPaperAppDataLayerFactory _dataLayerFactory;

        public ContactAndSupportActivity() : this(App.Container.Resolve<IViewTracker>(), App.Container.Resolve<IPaperAppDataLayerFactory>())
        { }

        public ContactAndSupportActivity(IViewTracker viewTracker, IPaperAppDataLayerFactory dataLayerFactory)
        {
            _viewTracker = viewTracker;
            _dataLayerFactory = dataLayerFactory;
        }
                        
        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Shared_PreferencesWrapper);
            // SetSupportActionBar must run before SupportActionBar is read below, or there would
            // be no action bar to configure.
            using (var toolbar = FindViewById<Toolbar>(Resource.Id.ContactAndSupport_Toolbar))
            {
                SetSupportActionBar(toolbar);
            }

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // The title is blanked, so the heading text comes from the logo text view instead.
            SupportActionBar.Title = string.Empty;

            using (var logo = FindViewById<TextView>(Resource.Id.ContactAndSupport_Logo))
            {
                logo.Text = PaperAppResources.DisplayValues.ContactAndSupport;
            }

            if (savedInstanceState == null)
            {
                var xcontactAndSupportFragment = new ContactAndSupportPreferencesFragment();

                // The fragment is added only on first creation; a recreated activity reuses the one
                // restored from saved state. CommitAllowingStateLoss avoids an
                // exception if state was already saved.
                this.SupportFragmentManager.BeginTransaction().Add(Resource.Id.PreferencesWrapper_Container, xcontactAndSupportFragment).CommitAllowingStateLoss();
            }

            // Unlike the fragment add above, this runs on every creation, including one restored
            // from saved state.
            this._viewTracker.TrackView(this._dataLayerFactory.BuildContactSupport(), null, null);            
        }       
        
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The up arrow finishes the activity, and the base handler still decides the returned
            // value.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

    }
}
