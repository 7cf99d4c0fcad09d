/*
 * Builds the side menu from an inflated layout and passes taps on its rows to the host. The
 * constructor sets each row's label from DisplayValues. It hides the reading-preference row unless
 * reading is permitted, and the region row unless editions are enabled. AttachHandlers and
 * DetachHandlers add and remove the click handlers as a pair. Destroy also removes them, then
 * disposes the rows and the root view. A tap on reading preference raises
 * ReadingPreferenceClicked, while the other rows call OnMenuItemClicked with a MenuItemType.
 */
using System;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.Resources;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class MenuView : FrameLayout
    {
        private LinearLayout _readingPreferenceLayout;
        private LinearLayout _switchRegionSettingLayout;
        private LinearLayout _accountLayout;
        private LinearLayout _contactAndSupportLayout;
        private LinearLayout _settingsLayout;

        public Action<MenuItemType> OnMenuItemClicked { get; set; }
        public event EventHandler ReadingPreferenceClicked;
        private View _view;

        public MenuView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // Because a root is passed, Inflate returns that root, so _view is this view itself
            // with the layout added as its children.
            _view = View.Inflate(context, Resource.Layout.MenuView, this);

            // The using block releases only the managed wrapper of the label; the label stays in
            // the layout.
            using (var appNameTextView = _view.FindViewById<TextView>(Resource.Id.AppNameTextView))
            {
                appNameTextView.Text = DisplayValues.Paper_Name;
            }

            _readingPreferenceLayout = _view.FindViewById<LinearLayout>(Resource.Id.ReadingPreferenceLayout);
            // The permission is checked once, at construction, so the row's visibility does not
            // follow later permission changes.
            if (App.Container.Resolve<IPermissionToRead>().CheckPermissionToRead() == AllowedToReadValue.AllowedToRead)
            {
                using (var readingPreferenceTextView = _view.FindViewById<TextView>(Resource.Id.ReadingPreferenceTextView))
                {
                    readingPreferenceTextView.Text = DisplayValues.Menu_ReadingPreference;
                }
            }
            else
            {
                // Gone removes the row from the layout, but the field still holds it, so
                // AttachHandlers wires its click anyway.
                _readingPreferenceLayout.Visibility = ViewStates.Gone;
            }

            _switchRegionSettingLayout = _view.FindViewById<LinearLayout>(Resource.Id.SwitchRegionLayout);
            // The editions row follows the same pattern: it is still found and kept when hidden.
            if (FeatureSwitchConfig.EditionsEnabled)
            {
                using (var switchRegionTextView = _view.FindViewById<TextView>(Resource.Id.SwitchRegionTextView))
                {
                    switchRegionTextView.Text = DisplayValues.Settings_EditionsChoice;
                }
            }
            else
            {
                _switchRegionSettingLayout.Visibility = ViewStates.Gone;
            }
            
            // The account, contact and settings rows are always shown.
            using (var accountTextView = _view.FindViewById<TextView>(Resource.Id.AccountTextView))
            {
                accountTextView.Text = DisplayValues.Account;
            }
            _accountLayout = _view.FindViewById<LinearLayout>(Resource.Id.AccountLayout);

            using (var contactAndSupportTextView = _view.FindViewById<TextView>(Resource.Id.ContactAndSupportTextView))
            {
                contactAndSupportTextView.Text = DisplayValues.ContactAndSupport_Menu;
            }
            _contactAndSupportLayout = _view.FindViewById<LinearLayout>(Resource.Id.ContactAndSupportLayout);

            using (var settingsTextView = _view.FindViewById<TextView>(Resource.Id.SettingsTextView))
            {
                settingsTextView.Text = DisplayValues.Settings_menu;
            }
            _settingsLayout = _view.FindViewById<LinearLayout>(Resource.Id.SettingsLayout);
        }

        /// <summary>
        /// Calling this twice without DetachHandlers subscribes each handler twice, so one tap
        /// would raise its event twice.
        /// </summary>
        public void AttachHandlers()
        {
            // The null checks skip rows already cleared by Destroy.
            if (_readingPreferenceLayout != null)
            {
                _readingPreferenceLayout.Click += OnReadingPrefsClicked;
            }

            if (_switchRegionSettingLayout != null)
            {
                _switchRegionSettingLayout.Click += OnSwitchRegionClicked;
            }

            if (_accountLayout != null)
            {
                _accountLayout.Click += OnAccountClicked;
            }

            if (_contactAndSupportLayout != null)
            {
                _contactAndSupportLayout.Click += OnContactAndSupportClicked;
            }

            if(_settingsLayout != null)
            {
                _settingsLayout.Click += OnSettingsClicked;
            }

            // Adding a Click handler sets a click listener, which makes the view clickable, so
            // this view takes taps on empty menu areas even though OnViewClicked does nothing.
            _view.Click += OnViewClicked;
        }

        /// <summary>
        /// Mirrors AttachHandlers; removing a handler that was never added has no effect.
        /// </summary>
        public void DetachHandlers()
        {
            if (_readingPreferenceLayout != null)
            {
                _readingPreferenceLayout.Click -= OnReadingPrefsClicked;
            }

            if (_switchRegionSettingLayout != null)
            {
                _switchRegionSettingLayout.Click -= OnSwitchRegionClicked;
            }

            if (_accountLayout != null)
            {
                _accountLayout.Click -= OnAccountClicked;
            }

            if (_contactAndSupportLayout != null)
            {
                _contactAndSupportLayout.Click -= OnContactAndSupportClicked;
            }

            if (_settingsLayout != null)
            {
                _settingsLayout.Click -= OnSettingsClicked;
            }

            _view.Click -= OnViewClicked;
        }

        /// <summary>
        /// Unlike DetachHandlers, this also disposes each row and the root view and nulls their
        /// fields.
        /// </summary>
        public void Destroy()
        {
            if (_readingPreferenceLayout != null)
            {
                _readingPreferenceLayout.Click -= OnReadingPrefsClicked;
                _readingPreferenceLayout.Dispose();
                _readingPreferenceLayout = null;
            }

            if (_switchRegionSettingLayout != null)
            {
                _switchRegionSettingLayout.Click -= OnSwitchRegionClicked;
                _switchRegionSettingLayout.Dispose();
                _switchRegionSettingLayout = null;
            }

            if (_accountLayout != null)
            {
                _accountLayout.Click -= OnAccountClicked;
                _accountLayout.Dispose();
                _accountLayout = null;
            }

            if (_contactAndSupportLayout != null)
            {
                _contactAndSupportLayout.Click -= OnContactAndSupportClicked;
                _contactAndSupportLayout.Dispose();
                _contactAndSupportLayout = null;
            }

            if (_settingsLayout != null)
            {
                _settingsLayout.Click -= OnSettingsClicked;
                _settingsLayout.Dispose();
                _settingsLayout = null;
            }

            _view.Click -= OnViewClicked;
            _view.Dispose();
            _view = null;
        }

        private void OnReadingPrefsClicked(object sender, EventArgs e)
        {
            ReadingPreferenceClicked?.Invoke(this, EventArgs.Empty);
        }

        private void OnSwitchRegionClicked(object sender, EventArgs e)
        {
            OnMenuItemClicked?.Invoke(MenuItemType.SwitchRegion);
        }

        private void OnAccountClicked(object sender, EventArgs e)
        {
            // The account row is reported as MenuItemType.Paywall.
            OnMenuItemClicked?.Invoke(MenuItemType.Paywall);
        }

        private void OnContactAndSupportClicked(object sender, EventArgs e)
        {
            OnMenuItemClicked?.Invoke(MenuItemType.ContactAndSupport);
        }

        private void OnSettingsClicked(object sender, EventArgs e)
        {
            OnMenuItemClicked?.Invoke(MenuItemType.Settings);
        }

        private void OnViewClicked(object sender, EventArgs e)
        {
        }
    }
}
