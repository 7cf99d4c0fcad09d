// Stand-in for the Android support library's AppCompat (Android.Support.V7.App and the V7 Toolbar
// as Xamarin binds them): AppCompatActivity with a support action bar backed by a Toolbar, and
// ActionBarDrawerToggle. The device's "tap home" selects the action bar's home item.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidStandIn;

namespace Android.Support.V7.App
{
    /// <summary>
    /// AppCompatActivity wraps a Toolbar in an ActionBar whose title and subtitle read and write
    /// the toolbar's, and routes the toolbar's home button through OnOptionsItemSelected, then
    /// OnSupportNavigateUp when that returns false; ActionBarDrawerToggle opens or closes the start
    /// drawer from the home item or the toolbar's navigation click.
    /// </summary>
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        private ActionBar _actionBar;

        public AppCompatActivity() { }

        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar => _actionBar;

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            _actionBar = toolbar == null ? null : new ActionBar(this, toolbar);
        }

        public virtual bool OnSupportNavigateUpCompat() => false;

        public void SupportInvalidateOptionsMenu() => InvalidateOptionsMenu();

        /// <summary>The toolbar's home/up button: OnOptionsItemSelected(home), then OnSupportNavigateUp.</summary>
        internal void SelectHome()
        {
            if (!OnOptionsItemSelected(Menu.Home()))
                OnSupportNavigateUp();
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        private readonly AppCompatActivity _activity;

        internal ActionBar(AppCompatActivity activity, Android.Support.V7.Widget.Toolbar toolbar)
        {
            _activity = activity;
            Toolbar = toolbar;
            toolbar.ActionBar = this;
            Title = toolbar.Title;
        }

        internal Android.Support.V7.Widget.Toolbar Toolbar { get; }

        public bool HomeAsUpEnabled { get; private set; }
        public bool ShowTitle { get; private set; } = true;
        public bool IsShowing { get; private set; } = true;

        public string Title
        {
            get => Toolbar.Title;
            set => Toolbar.Title = value;
        }

        public string Subtitle
        {
            get => Toolbar.Subtitle;
            set => Toolbar.Subtitle = value;
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUpEnabled = showHomeAsUp;
        public void SetDisplayShowTitleEnabled(bool showTitle) => ShowTitle = showTitle;
        /// <summary>
        /// This and the empty setters below drop their arguments, unlike Android, which applies the
        /// home icon, background, elevation and display options to the bar.
        /// </summary>
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetHomeAsUpIndicator(int resId) { }
        public void SetHomeAsUpIndicator(Android.Graphics.Drawables.Drawable indicator) { }
        public void SetDisplayShowCustomEnabled(bool enabled) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
        public void SetElevation(float elevation) { }
        public void Hide() { IsShowing = false; Toolbar.Visibility = ViewStates.Gone; }
        public void Show() { IsShowing = true; Toolbar.Visibility = ViewStates.Visible; }

        internal void Home() => _activity.SelectHome();
    }

    /// <summary>Ties a drawer layout to the action bar's home button.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        private readonly Android.Support.V4.Widget.DrawerLayout _drawer;

        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            _drawer = drawerLayout;
        }

        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            _drawer = drawerLayout;
            // The click always toggles, unlike Android, which toggles only while
            // DrawerIndicatorEnabled is true and otherwise calls the toolbar navigation listener
            // set on the toggle.
            if (toolbar != null) toolbar.NavigationClick += (s, e) => Toggle();
        }

        public bool DrawerIndicatorEnabled { get; set; } = true;

        private void Toggle()
        {
            // Lock mode is not checked, unlike Android, whose toggle neither closes a drawer
            // locked open nor opens one locked closed.
            if (_drawer.IsDrawerOpen(Android.Support.V4.View.GravityCompat.Start)) _drawer.CloseDrawer(Android.Support.V4.View.GravityCompat.Start);
            else _drawer.OpenDrawer(Android.Support.V4.View.GravityCompat.Start);
        }

        /// <summary>
        /// Empty body, unlike Android, where SyncState updates the drawer indicator to match the
        /// drawer's state.
        /// </summary>
        public void SyncState() { }

        public void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == null || item.ItemId != Android.Resource.Id.Home || !DrawerIndicatorEnabled) return false;
            Toggle();
            return true;
        }

        public virtual void OnDrawerClosed(Android.Views.View drawerView) { }
        public virtual void OnDrawerOpened(Android.Views.View drawerView) { }
        public virtual void OnDrawerSlide(Android.Views.View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        private readonly Menu _menu = new Menu();

        public Toolbar(Context context) : base(context) { }

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var a = attrs as XmlAttributeSet;
            Title = AppResources.ResolveString(a?.Get("title"));
            Subtitle = AppResources.ResolveString(a?.Get("subtitle"));
        }

        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal Android.Support.V7.App.ActionBar ActionBar { get; set; }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public IMenu Menu => _menu;
        internal Menu MenuItems => _menu;

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }

        public class NavigationClickEventArgs : EventArgs { }

        public event EventHandler<NavigationClickEventArgs> NavigationClick;
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void SetTitle(int resId) => Title = Resources.GetString(resId);
        public void SetNavigationIcon(int resId) => HasNavigationIcon = resId != 0;
        public void SetNavigationIcon(Android.Graphics.Drawables.Drawable icon) => HasNavigationIcon = icon != null;
        public void SetTitleTextColor(int color) { }
        public void SetTitleTextColor(Android.Graphics.Color color) { }
        internal bool HasNavigationIcon { get; private set; }

        public void InflateMenu(int resId) => Inflater.InflateMenu(resId, _menu);

        /// <summary>The navigation (home/up) button: the activity's home item when an action bar, else NavigationClick.</summary>
        internal bool PerformNavigationClick()
        {
            if (NavigationClick != null)
            {
                NavigationClick(this, new NavigationClickEventArgs());
                return true;
            }
            if (ActionBar != null)
            {
                ActionBar.Home();
                return true;
            }
            return false;
        }

        internal bool PerformMenuItemClick(IMenuItem item)
        {
            var handler = MenuItemClick;
            if (handler == null) return false;
            var args = new MenuItemClickEventArgs(true, item);
            handler(this, args);
            return args.Handled;
        }

        internal override void MeasureContent(int maxWidth, out int width, out int height)
        {
            width = maxWidth;
            height = (int)(56 * Device.Density);
        }
    }
}
