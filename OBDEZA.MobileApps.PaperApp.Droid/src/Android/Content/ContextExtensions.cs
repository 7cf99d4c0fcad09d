/*
 * Gives any Android Context helpers that hand mail, dialling, sharing and web links to other apps,
 * and read the app's display name. The launching helpers share one pattern: build an Intent, add
 * NewTask when the context is not an Activity, and start it later through the UI-thread
 * dispatcher, dropping ActivityNotFoundException. Services come from the app's Autofac container
 * on first use and are cached in static fields, so that container must be built before any helper
 * runs.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Helpers;

namespace Android.Content
{
    public static class ContextExtensions
    {
        /// <summary>
        /// Filled on first use by the matching getter below and shared by every caller for the life
        /// of the process.
        /// </summary>
        private static IDispatchOnUIThread _dispatcher;
        private static IConnectivity _connectivity;
        private static IDialogService _dialogService;

        private static IDispatchOnUIThread GetDispatcher()
        {
            // The first call resolves from the container and stores the result, so later calls
            // skip the container lookup.
            return _dispatcher ?? (_dispatcher = OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App.Container.Resolve<IDispatchOnUIThread>());
        }

        private static IConnectivity GetConnectivity()
        {
            return _connectivity ?? (_connectivity = OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App.Container.Resolve<IConnectivity>());
        }
        private static IDialogService GetAlert()
        {
            return _dialogService ?? (_dialogService = OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App.Container.Resolve<IDialogService>());
        }

        /// <summary>
        /// Recipients go in as the ExtraEmail array; subject and body are added only when
        /// non-empty.
        /// </summary>
        public static void ComposeMail(this Context context, string[] adresses, string subject = null, string body = null)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetData(Android.Net.Uri.Parse("mailto:"));

            intent.PutExtra(Intent.ExtraEmail, adresses);
            if (!string.IsNullOrEmpty(subject))
            {
                // Percent-escapes are decoded first, so "Hello%20World" reaches the mail app as
                // "Hello World".
                intent.PutExtra(Intent.ExtraSubject, Uri.UnescapeDataString(subject));
            }

            if (!string.IsNullOrEmpty(body))
            {
                intent.PutExtra(Intent.ExtraText, Uri.UnescapeDataString(body));
            }

            intent.SetType("message/rfc822");
            // Android requires NewTask when an activity is started from a non-Activity context
            // such as the application or a service.
            if (!(context is Activity))
                intent.AddFlags(ActivityFlags.NewTask);

            // A null result means no installed app handles this intent, so the user sees an alert
            // instead.
            if (intent.ResolveActivity(context.PackageManager) != null)
            {
                // The start runs later on the UI thread, and a handler that vanishes in between is
                // silently ignored.
                GetDispatcher().BeginInvoke(() => 
                {
                    try
                    {
                        context.StartActivity(intent);
                    }
                    catch (ActivityNotFoundException)
                    {
                    }
                });
            }
            else
            {
                // Resolved from the container on each call rather than through the cached getter;
                // the same text fills both title and message.
                OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App.Container.Resolve<IDialogService>().ShowAlert(DisplayValues.Mail_NoClient, DisplayValues.Mail_NoClient, "Ok");
            }
        }

        public static void DialNumber(this Context context, string telephone)
        {
            // A null or empty number does nothing and shows no alert.
            if (!string.IsNullOrEmpty(telephone))
            {
                // A missing scheme is prefixed, so "0123" becomes "tel:0123", while "TEL:0123" is
                // kept because the check ignores case.
                var number = telephone.StartsWith("tel:", StringComparison.InvariantCultureIgnoreCase) ? telephone : $"tel:{telephone}";
                var intent = new Intent(Intent.ActionDial);
                intent.SetData(Android.Net.Uri.Parse(number));

                if (!(context is Activity))
                {
                    intent.AddFlags(ActivityFlags.NewTask);
                }

                if (intent.ResolveActivity(context.PackageManager) != null)
                {
                    GetDispatcher().BeginInvoke(() =>
                    {
                        try
                        {
                            context.StartActivity(intent);
                        }
                        catch (ActivityNotFoundException)
                        {
                        }
                    });
                }
                else
                {
                    OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App.Container.Resolve<IDialogService>().ShowAlert(DisplayValues.General_Error, DisplayValues.General_Error, "Ok");
                }
            }
        }

        public static void Share(this Context context, string subject, string text)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraSubject, subject);
            intent.PutExtra(Intent.ExtraText, text);

            if (!(context is Activity))
                intent.AddFlags(ActivityFlags.NewTask);

            // No ResolveActivity check here; the chooser titled "Share" is always started, and any
            // ActivityNotFoundException is dropped.
            GetDispatcher().BeginInvoke(() =>
            {
                try
                {
                    context.StartActivity(Intent.CreateChooser(intent, "Share"));
                }
                catch (ActivityNotFoundException)
                {
                }
            });
        }

        public static void OpenExternalBrowser(this Context context, string url)
        {
            // Checked before building the intent, so offline users get an alert instead of a
            // browser.
            if (GetConnectivity().IsConnected)
            {
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                if (!(context is Activity))
                {
                    intent.AddFlags(ActivityFlags.NewTask);
                }

                GetDispatcher().BeginInvoke(() =>
                {
                    try
                    {
                        context.StartActivity(intent);
                    }
                    catch (ActivityNotFoundException)
                    {
                    }
                });
            }
            else
            {
                // Empty title, with the no-connection text as the message.
                GetAlert().ShowAlert(string.Empty, DisplayValues.NoInternetConnectionErrorMessage, "Ok");
            }
        }

        public static string GetApplicationName(this Context ctx)
        {
            try
            {
                // Looks up the ApplicationInfo for this context's own package and returns its
                // label.
                return ctx.PackageManager.GetApplicationLabel(
                    ctx.PackageManager.GetApplicationInfo(ctx.ApplicationInfo.PackageName, 0));
            }
            catch (Exception exp)
            {
                // Any failure is logged as a warning and becomes an empty string, so callers never
                // see an exception.
                Logger.Warning(exp, "Cannot get application name");
                return string.Empty;
            }
        }
    }
}
