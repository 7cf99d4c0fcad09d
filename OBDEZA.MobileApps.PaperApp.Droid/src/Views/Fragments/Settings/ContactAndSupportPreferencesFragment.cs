/*
 * Shows the Contact & Support settings screen: help links (FAQ, manual) and customer-service
 * actions (call, and an optional message). OnCreatePreferences loads the XML layout, sets the
 * localized titles and keeps references to the clickable preferences. OnResume attaches the click
 * handlers and OnPause detaches them. Each handler asks the shared hyperlink handler for a URL and
 * opens it in a browser. Whether the message entry exists is decided by ShouldShowMessageButton,
 * which is checked in all three lifecycle methods.
 */
using Android.Content;
using Android.OS;
using Android.Support.V7.Preferences;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Fragments.Settings
{
    public class ContactAndSupportPreferencesFragment : PreferenceFragmentCompat
    {
        /// <summary>
        /// Supplies the phone number, the visibility of the message entry and every URL these
        /// preferences open.
        /// </summary>
        private readonly ContactAndSupportHyperlinkHandler _contactAndSupportHyperlinkHandler;
        private Preference _message;
        private Preference _call;
        private Preference _faq;
        private Preference _manual;

        /// <summary>
        /// Dependencies come from the Autofac container because Android recreates fragments through
        /// the public parameterless constructor.
        /// </summary>
        public ContactAndSupportPreferencesFragment()
        {
            _contactAndSupportHyperlinkHandler = App.Container.Resolve<ContactAndSupportHyperlinkHandler>();
        }

        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
        {
            AddPreferencesFromResource(Resource.Xml.contact_support_preferences);
            var helpCategory = (PreferenceCategory)FindPreference("PreferenceCategory_FragmentContactAndSupportPreferences_Help");
            helpCategory.Title = DisplayValues.ContactAndSupport_HelpTitle;
            _faq = FindPreference("Preference_FragmentContactAndSupportPreferences_Faq");
            _faq.Title = DisplayValues.ContactAndSupport_Faq;
            _manual = FindPreference("Preference_FragmentContactAndSupportPreferences_Manual");
            _manual.Title = DisplayValues.ContactAndSupport_Manual;
            var category = (PreferenceCategory)FindPreference("PreferenceCategory_FragmentContactAndSupportPreferences_CustomerService");
            category.Title = DisplayValues.ContactAndSupport_CustomerServiceTitle;
            _call = FindPreference("Preference_FragmentContactAndSupportPreferences_Call");
            // The call entry shows its number in the title; for example, a label "Call" and a
            // number "123" become "Call: 123".
            _call.Title = DisplayValues.ContactAndSupport_Call + ": " + _contactAndSupportHyperlinkHandler.ContactNumber;
            _message = FindPreference("Preference_FragmentContactAndSupportPreferences_Message");

            // When messaging is off, the entry is removed from the category and disposed. The
            // early return skips setting its title, and _message stays null for OnDestroy.
            if (!_contactAndSupportHyperlinkHandler.ShouldShowMessageButton)
            {
                category.RemovePreference(_message);
                _message.Dispose();
                _message = null;
                return;
            }

            _message.Title = DisplayValues.ContactAndSupport_Message;
        }

        /// <summary>
        /// Handlers are attached here and removed in OnPause so that repeated resumes never stack
        /// duplicate subscriptions; keep the two lists identical. The message handler is only
        /// attached when the entry was kept in OnCreatePreferences.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (_contactAndSupportHyperlinkHandler.ShouldShowMessageButton)
            {
                _message.PreferenceClick += OnMessagePreferenceClick;
            }
            _call.PreferenceClick += OnCallPreferenceClick;
            _faq.PreferenceClick += OnFaqPreferenceClick;
            _manual.PreferenceClick += OnManualPreferenceClick;
        }

        public override void OnPause()
        {
            base.OnPause();
            if (_contactAndSupportHyperlinkHandler.ShouldShowMessageButton)
            {
                _message.PreferenceClick -= OnMessagePreferenceClick;
            }
            _call.PreferenceClick -= OnCallPreferenceClick;
            _faq.PreferenceClick -= OnFaqPreferenceClick;
            _manual.PreferenceClick -= OnManualPreferenceClick;
        }

        /// <summary>
        /// Releases the managed wrappers of the preferences. The null-conditional calls cover
        /// _message after it was removed in OnCreatePreferences.
        /// </summary>
        public override void OnDestroy()
        {
            _message?.Dispose();
            _message = null;
            _call?.Dispose();
            _call = null;
            _faq?.Dispose();
            _faq = null;
            _manual?.Dispose();
            _manual = null;
            base.OnDestroy();
        }

        private void OnManualPreferenceClick(object sender, Preference.PreferenceClickEventArgs e)
        {
            Utils.OpenWithMHBrowser(_contactAndSupportHyperlinkHandler.GetManualUrl());
        }

        private void OnFaqPreferenceClick(object sender, Preference.PreferenceClickEventArgs e)
        {
            Utils.OpenWithMHBrowser(_contactAndSupportHyperlinkHandler.FaqUrl);
        }

        /// <summary>
        /// async void because it is an event handler: the message URL is awaited first and then
        /// opened.
        /// </summary>
        private async void OnMessagePreferenceClick(object sender, Preference.PreferenceClickEventArgs e)
        {
            Utils.OpenWithMHBrowser(await _contactAndSupportHyperlinkHandler.GetMessageUrl());
        }

        /// <summary>
        /// Unlike the other entries, the call URL is opened through the view's context with
        /// OpenExternalBrowser rather than Utils.OpenWithMHBrowser.
        /// </summary>
        private void OnCallPreferenceClick(object sender, Preference.PreferenceClickEventArgs e)
        {
            View.Context.OpenExternalBrowser(_contactAndSupportHyperlinkHandler.GetCallUrl());
        }
    }
}
