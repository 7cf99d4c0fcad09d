/*
 * Runs the first-run walkthrough: a ViewPager filled by FirstRunAdapter, with a row of bullet
 * images, one per page, where the current page's bullet is red and the rest are black. OnCreate
 * tracks a first-run event and builds the bullets. OnResume attaches the page-scroll and close
 * handlers and OnPause detaches them, so they fire only while the activity is in the foreground.
 * When the adapter raises its close event, the activity starts MainActivity and finishes itself,
 * and OnDestroy then disposes the bullets, layout and pager.
 */
using System;

using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;

using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.PaperApp.Droid.Extensions;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters;
using OBDEZA.MobileApps.PaperApp.Tracking;
using Support_V4 = global::Android.Support.V4;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    [Activity]
    public class FirstRunActivity : BaseActivity
    {
        private List<global::Android.Widget.ImageView> _images;
        private FirstRunAdapter _adapter;
        private Support_V4.View.ViewPager _viewPager;
        private Android.Widget.LinearLayout _layout;

        /// <summary>
        /// Lazy wrappers delay resolving the tracker and factory until OnCreate first reads Value.
        /// </summary>
        private readonly Lazy<IEventTracker> _eventTracker;
        private readonly Lazy<IPaperAppDataLayerFactory> _factory;

        public FirstRunActivity() : this(App.Container.Resolve<Lazy<IEventTracker>>(), App.Container.Resolve<Lazy<IPaperAppDataLayerFactory>>()) { }
        public FirstRunActivity(Lazy<IEventTracker> eventTracker, Lazy<IPaperAppDataLayerFactory> factory)
        {
            this._eventTracker = eventTracker;
            this._factory = factory;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.FirstRun);

            _eventTracker.Value.Track(_factory.Value.BuildFirstRun());

            _viewPager = FindViewById<Support_V4.View.ViewPager>(Resource.Id.FirstRun_ViewPager);
            _layout = FindViewById<Android.Widget.LinearLayout>(Resource.Id.FirstRun_Bullets);

            _adapter = new FirstRunAdapter(this);
            // Keeps up to two pages on each side of the current one alive off screen.
            _viewPager.OffscreenPageLimit = 2;
            _viewPager.Adapter = _adapter;

            _images = new List<global::Android.Widget.ImageView>();
            // One bullet per adapter page, so a bullet's index in _images equals its page
            // position. For example, three pages give bullets 0 to 2, with bullet 0 red because
            // the pager starts on page 0.
            for (int i = 0; i <= _viewPager.Adapter.Count - 1; i++)
            {
                ImageView xbullet = new ImageView(this);
                xbullet.SetScaleType(ImageView.ScaleType.FitXy);

                // Sizes are in pixels, 20 by 20. Only bullets after the first get a 10-pixel left
                // margin, so the gaps fall between bullets.
                LinearLayout.LayoutParams xparams = new LinearLayout.LayoutParams(20,20);

                if (i > 0)
                {
                    xparams.LeftMargin = 10;
                    xbullet.SetImageShape(Resource.Drawable.Shared_IndicatorBlack);
                }
                else
                {
                    xbullet.SetImageShape(Resource.Drawable.Shared_IndicatorRed);
                }

                xbullet.LayoutParameters = xparams;
                _layout.AddView(xbullet);
                _images.Add(xbullet);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Subscribing here and unsubscribing in OnPause keeps handlers from stacking up over
            // repeated resume cycles.
            this._adapter.OnCloseClicked += this.AdapterNextClicked;
            this._viewPager.PageScrolled += this.ViewPagerPageScrolled;
        }

        protected override void OnPause()
        {
            base.OnPause();
            this._viewPager.PageScrolled -= this.ViewPagerPageScrolled;
            this._adapter.OnCloseClicked -= this.AdapterNextClicked;
        }

        /// <summary>
        /// PageScrolled fires many times during a swipe. Position is the leftmost page being shown,
        /// so during a swipe from page 0 to page 1, bullet 0 stays red until page 1 fully takes the
        /// left edge.
        /// </summary>
        private void ViewPagerPageScrolled(object sender, Support_V4.View.ViewPager.PageScrolledEventArgs e)
        {
            // If Position matches no bullet, the first bullet, blackened in the loop, is turned
            // red again at the end.
            var xactiveImage = this._images[0];
            for (int i = 0; i <= _images.Count - 1; i++)
            {
                if (i == e.Position)
                {
                    xactiveImage = this._images[i];
                }
                else
                {
                    _images[i].SetImageShape(Resource.Drawable.Shared_IndicatorBlack);
                }
            }

            xactiveImage.SetImageShape(Resource.Drawable.Shared_IndicatorRed);
        }

        private void AdapterNextClicked(object sender, EventArgs e)
        {
            //Prevent starting activity multiple times..
            if (!this.IsFinishing)
            {
                StartActivity(typeof(MainActivity));
                // Must follow StartActivity to apply: MainActivity fades in while this screen
                // slides out to the left.
                OverridePendingTransition(Resource.Animation.MainActivity_NormalFadeIn, Resource.Animation.Shared_SlideOutLeft);
                this.Finish();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            foreach (var ximageView in this._images)
            {
                // The current drawable is disposed before both image sources are cleared and the
                // view itself is disposed.
                ximageView.Drawable?.Dispose();

                ximageView.SetImageBitmap(null);
                ximageView.SetImageDrawable(null);

                ximageView.Dispose();
            }

            this._images.Clear();
            this._images = null;

            this._layout.Dispose();
            this._layout = null;

            // Removing handlers that OnPause already removed is harmless, because removing a
            // delegate that is not subscribed does nothing in C#.
            this._adapter.OnCloseClicked -= this.AdapterNextClicked;
            this._adapter = null;

            this._viewPager.PageScrolled -= this.ViewPagerPageScrolled;
            this._viewPager.Dispose();
            this._viewPager = null;
        }
    }
}
