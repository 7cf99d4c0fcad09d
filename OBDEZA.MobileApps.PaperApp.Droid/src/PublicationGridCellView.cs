/*
 * A grid cell that inflates a PublicationView, sizes it to the cell, fills it from a
 * PublicationViewModel and starts loading the cover image without waiting for it. SetupView must
 * run before UpdateView, LoadCover or any tap on the offline control, since all of them read the
 * stored view model. A tap on the offline control is turned into one of two events, chosen by the
 * publication's download state. The cell subscribes to that tap while attached to a window, and
 * unsubscribes on detach and again on dispose.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Helpers.Grid;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Custom.PublicationViews;
using System;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Droid
{
    public class PublicationGridCellView : FrameLayout
    {
        private readonly IDeviceInformation _deviceInfo;
        private readonly PublicationView _publicationView;
        public PublicationViewModel Publication => _publication;

        public event EventHandler? RemovePublicationSelected;
        public event EventHandler? PublicationSelected;

        private PublicationViewModel _publication;
        private bool _disposed;

        public PublicationGridCellView(Context context) : base(context)
        {
            // Resolved once here and read by LoadCover to choose between the landscape and
            // portrait cover.
            _deviceInfo = App.Container.Resolve<IDeviceInformation>();

            View? circulationView = Inflate(context, Resource.Layout.PublicationGridCell, this);
            // Attach and detach check this for null, but the other methods use it without a check.
            _publicationView = circulationView.FindViewById<PublicationView>(Resource.Id.View_Publication);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            if (_publicationView != null)
                _publicationView.OfflineClick += OfflineClick;
        }

        protected override void OnDetachedFromWindow()
        {
            if (_publicationView != null)
                _publicationView.OfflineClick -= OfflineClick;

            base.OnDetachedFromWindow();
        }

        private void OfflineClick(object sender, EventArgs e)
        {
            // A tap on a downloaded publication with no visible progress asks for removal. A tap
            // on one that is not downloaded, or is still downloading, asks for selection.
            if (Publication.IsDownloaded && !_publicationView.DownloadProgressVisible)
                RemovePublicationSelected?.Invoke(this, EventArgs.Empty);
            else
                PublicationSelected?.Invoke(this, EventArgs.Empty);
        }

        public void SetupView(PublicationViewModel publicationInfo, float height, float width)
        {
            _publication = publicationInfo;
            // The image gets the cell height minus the red bar. The width is used as given.
            _publicationView.SetFixedImageSize((int)width, GetImageHeight((int)height));
            _publicationView.SetRedBoxData(_publication);
            _publicationView.DateText = publicationInfo.DateText;
            _publicationView.ContentDescription = publicationInfo.PublicationKey;

            UpdateView();
            // Not awaited, so SetupView returns before the cover has loaded.
            LoadCover((int)width, (int)height).Forget();
        }

        public async Task LoadCover(int width, int height)
        {
            string imageUrl;
            // The landscape cover is used only for small cells on a tablet held in landscape.
            // Every other case uses the portrait cover.
            if (_deviceInfo.IsTablet && _deviceInfo.IsInLandscape && _publication.Size == GridLayoutCoverSize.Small)
            {
                imageUrl = _publication.VitrineLandscapeCoverImageUrl;
            }
            else
            {
                imageUrl = _publication.VitrinePortraitCoverImageUrl;
            }
            if (!string.IsNullOrEmpty(imageUrl))
            {
                await _publicationView.GetCoverImageAsync(imageUrl, width, GetImageHeight(height));
            }
            else
            {
                // A null or empty URL shows the placeholder instead of loading an image.
                _publicationView.LoadPlaceHolder();
            }
        }

        private int GetImageHeight(int totalHeight)
        {
            // For example, a 500 px cell whose dimension resolves to 200 px leaves 300 px for the
            // image.
            var redbarHeight = Resources.GetDimensionPixelSize(Resource.Dimension.px100dp);

            return totalHeight - redbarHeight;
        }

        public void UpdateView()
        {
            // Reapplies the progress and offline state from the current view model, so call this
            // after those fields change.
            _publicationView.ClearAnimations();
            SetDownloadProgressvisible(_publication.DownloadInProgress);
            Setprogress(_publication.PercentageComplete);
            _publicationView.LoadOfflineImage(_publication.IsDownloaded);
        }

        public void SetDownloadProgressvisible(bool visible)
        {
            _publicationView.DownloadProgressVisible = visible;
        }

        public void Setprogress(int progress)
        {
            _publicationView.SetProgress(progress);
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed && disposing)
            {
                // The flag is set first, so later Dispose calls skip the unsubscribe. This also
                // covers a cell that is disposed without being detached.
                _disposed = true;

                _publicationView.OfflineClick -= OfflineClick;
            }

            base.Dispose(disposing);
        }
    }
}
