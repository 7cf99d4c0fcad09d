/*
 * Holds the attached main activity, set by InitMainActivity and cleared by RemoveMainActivity, and
 * the edition waiting on the paywall. Each step that starts an activity reads _main into a local
 * first and stops when it is null. PublicationSelected wraps the work in the viewer's start and
 * stop progress events. The paywall's edition comes back through OnActivityResult, which calls
 * PublicationSelected again.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Droid;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Activities;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Interfaces;
using OBDEZA.MobileApps.PaperApp.Helpers.Viewer;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    /// <summary>
    /// Opens an edition the user tapped on the main screen: asks the viewer what to do, then shows
    /// the paywall, starts the download, or opens the optimized or replica reader. A paywall that
    /// ends in a purchase or sign-in tries the same edition again.
    /// </summary>
    public class PublicationTabHelper : IPublicationTabHelper
    {
        private readonly IPublicationViewer _publicationViewer;
        private readonly Lazy<IPublicationDownloader> _publicationDownloader;
        /// <summary>
        /// The activity used to start other screens; null while none is attached.
        /// </summary>
        private BaseActivity _main;
        /// <summary>
        /// The edition last sent to the paywall; OnActivityResult takes it and clears it.
        /// </summary>
        private PublicationViewModel _paywallPublication;

        public PublicationTabHelper(IPublicationViewer publicationViewer, Lazy<IPublicationDownloader> publicationDownloader)
        {
            _publicationViewer = publicationViewer;
            _publicationDownloader = publicationDownloader;
        }

        public async Task PublicationSelected(PublicationViewModel publication)
        {
            if (publication == null)
                return;

            // Declared outside the try so the finally can report the action reached. It stays
            // DoNothing if the check itself threw.
            var action = PublicationAction.DoNothing;
            try
            {
                _publicationViewer.PublishStartProgressEvent(publication);
                action = await _publicationViewer.CheckViewPublication(publication);

                switch (action)
                {
                    case PublicationAction.ShowPaywall:
                        ShowPaywall(publication);
                        break;
                    case PublicationAction.StartDownload:
                        await StartDownload(publication);
                        break;
                    case PublicationAction.OpenOptimized:
                        await OpenReader(publication, true);
                        break;
                    case PublicationAction.OpenReplica:
                        await OpenReader(publication, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Opening a publication failed");
            }
            finally
            {
                // In the finally block, so the stop event is published after success and after a
                // logged failure alike.
                _publicationViewer.PublishStopProgressEvent(publication.PublicationKey, publication.DownloadInProgress, action);
            }
        }

        private void ShowPaywall(PublicationViewModel publication)
        {
            // The viewer marks the edition as downloading before it checks the right to read; no
            // download follows a refusal.
            publication.ResetDownloadProgress();
            _paywallPublication = publication;

            // Copied to a local so a RemoveMainActivity before the posted work runs cannot null
            // it.
            var main = _main;
            if (main == null)
                return;
            // Started with the paywall's request code so its result can be matched in
            // OnActivityResult.
            Dispatcher.Current.BeginInvoke(() =>
                main.StartActivityForResult(PaywallActivity.CreateIntent(true, publication.PublicationDate), PaywallActivity.PayWallRequestCode));
        }

        /// <summary>
        /// The downloader reports progress through its events; once the edition is on the device
        /// and this screen still shows, the reader opens.
        /// </summary>
        private async Task StartDownload(PublicationViewModel publication)
        {
            await _publicationDownloader.Value.DownloadPublication(publication.Url, publication.Name, publication.PublicationDate,
                publication.OptimizedAvailable, publication.ReplicaAvailable, DownloadType.UserInitiated).ConfigureAwait(false);

            // Nothing opens when the screen is gone or neither form of the edition is marked as
            // downloaded.
            if (_main == null || !(publication.IsDownloadedOptimized || publication.IsDownloadedReplica))
                return;

            // The viewer is asked again now that the download has ended. Any answer other than the
            // two open actions ends here.
            var action = await _publicationViewer.CheckViewPublication(publication).ConfigureAwait(false);
            if (action == PublicationAction.OpenOptimized || action == PublicationAction.OpenReplica)
            {
                await OpenReader(publication, action == PublicationAction.OpenOptimized).ConfigureAwait(false);
            }
        }

        private async Task OpenReader(PublicationViewModel publication, bool optimized)
        {
            var main = _main;
            if (main == null)
                return;

            // The viewer decides from the edition key, the chosen form and whether a download is
            // running. A false answer opens nothing.
            if (!await _publicationViewer.CanOpenPublicationViewer(publication.PublicationKey, optimized, publication.DownloadInProgress))
                return;

            var intent = optimized
                ? ReaderActivity.CreateIntent(main, publication.PublicationKey)
                : ReplicaReaderActivity.CreateIntent(main, publication.PublicationKey);
            // StartDownload resumes with ConfigureAwait(false), so this may run off the UI thread;
            // the dispatcher posts the start.
            Dispatcher.Current.BeginInvoke(() => main.StartActivity(intent));
        }

        public void InitMainActivity(BaseActivity main)
        {
            _main = main;
        }

        public void RemoveMainActivity()
        {
            _main = null;
        }

        /// <summary>
        /// After the paywall: a purchase or a sign-in retries the edition; a changed region
        /// refreshes the main screen.
        /// </summary>
        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != PaywallActivity.PayWallRequestCode)
                return;

            // Taken and cleared before the result code is checked, so a cancelled paywall leaves
            // no edition to retry later.
            var publication = _paywallPublication;
            _paywallPublication = null;

            if (resultCode != Result.Ok)
                return;

            // A missing Intent or a missing extra counts as an unchanged region. The refresh comes
            // before the retry.
            if (data != null && data.GetBooleanExtra(PaywallActivity.ZipCodeChangedKey, false))
            {
                (_main as IRefreshable)?.Refresh();
            }

            if (publication != null)
            {
                // Not awaited: the retry runs on its own, and a fault is only logged.
                PublicationSelected(publication).ContinueWith(t => Logger.Error(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        public void Cleardata()
        {
            // Drops a pending paywall edition, so a later paywall result retries nothing.
            _paywallPublication = null;
        }
    }
}
