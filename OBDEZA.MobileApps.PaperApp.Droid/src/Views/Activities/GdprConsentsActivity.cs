using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.Components.GDPR;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.GDPR;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Activities
{
    /// <summary>
    /// The reader's consents: one checkbox per purpose, saved together; and the privacy conditions.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class GdprConsentsActivity : BaseActivity
    {
        private static readonly Dictionary<string, string> PurposeTitles = new Dictionary<string, string>
        {
            [GDPRService.Analytics] = "Statistieken",
            [GDPRService.Advertising] = "Advertenties",
            [GDPRService.Personalisation] = "Personalisatie",
        };

        private readonly IGDPRService _gdprService;
        private readonly Lazy<ContactAndSupportHyperlinkHandler> _contactAndSupport;
        private readonly Dictionary<string, CheckBox> _checkBoxes = new Dictionary<string, CheckBox>();
        private Button _save;

        public GdprConsentsActivity()
        {
            _gdprService = App.Container.Resolve<IGDPRService>();
            _contactAndSupport = App.Container.Resolve<Lazy<ContactAndSupportHyperlinkHandler>>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.GdprConsents);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.Gdpr_Toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = DisplayValues.Settings_PrivacyAndConditions;

            var purposes = FindViewById<LinearLayout>(Resource.Id.Gdpr_Purposes);
            foreach (var purposeId in _gdprService.PurposeIds)
            {
                var checkBox = new CheckBox(this)
                {
                    Text = PurposeTitles.TryGetValue(purposeId, out var title) ? title : purposeId,
                    Checked = _gdprService.GetConsent(purposeId),
                };
                _checkBoxes[purposeId] = checkBox;
                purposes.AddView(checkBox);
            }

            var conditions = new TextView(this) { Text = DisplayValues.Settings_PrivacyAndConditions };
            conditions.Click += (sender, e) => Utils.OpenWithMHBrowser(_contactAndSupport.Value.PrivacyAndConditionsUrl);
            purposes.AddView(conditions);

            _save = FindViewById<Button>(Resource.Id.Gdpr_Save);
            _save.Text = DisplayValues.Ok;
            _save.Click += OnSaveClicked;
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            foreach (var pair in _checkBoxes)
            {
                _gdprService.SetConsent(pair.Key, pair.Value.Checked);
            }
            Finish();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_save != null)
                _save.Click -= OnSaveClicked;
        }
    }
}
