/*
 * Shows how much disk space is free and how much downloaded publications use, with a link to
 * delete them all. The constructor subscribes to the disk space controller's DiskSpaceUpdated
 * event. Each update is turned into progress bar values and labels on the UI thread, and Dispose
 * removes the subscription. The delete link calls the publication maintenance service, which Lazy
 * creates only on the first click.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.Components.Android.Extensions;
using OBDEZA.MobileApps.Components.Helpers;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class AppSizeView : FrameLayout
    {
        private readonly Lazy<IPublicationMaintenanceService> _publicationMaintenanceService;
        private readonly DiskSpaceContainerController _diskSpaceController;

        private readonly TextView _publications;
        private readonly TextView _total;
        private readonly TextView _deleteAllText;
        private readonly ProgressBar _progress;

        private bool _disposed = false;

        /// <summary>
        /// Used when the view is inflated from XML. It resolves both dependencies from the app
        /// container and passes them to the injecting constructor.
        /// </summary>
        public AppSizeView(Context context, IAttributeSet attrs) : this(context, attrs, App.Container.Resolve<DiskSpaceContainerController>(), App.Container.Resolve<Lazy<IPublicationMaintenanceService>>())
        {
        }

        public AppSizeView(Context context, IAttributeSet attrs, DiskSpaceContainerController diskSpaceController, Lazy<IPublicationMaintenanceService> publicationMaintenanceService) : base(context, attrs)
        {
            _diskSpaceController = diskSpaceController;
            _publicationMaintenanceService = publicationMaintenanceService;

            View view = Inflate(context, Resource.Layout.AppSizeView, this);

            _progress = view.FindViewById<ProgressBar>(Resource.Id.progressDownloadSpace);
            _publications = view.FindViewById<TextView>(Resource.Id.tv_appsize_publications);
            _total = view.FindViewById<TextView>(Resource.Id.tv_appsize_total);
            _deleteAllText = view.FindViewById<TextView>(Resource.Id.tv_appsize_delete_all);

            _deleteAllText.Text = DisplayValues.DeleteAllPublications;
            _deleteAllText.Click += OnDeleteButtonClicked;

            // The controller keeps this handler until Dispose removes it, so every update reaches
            // this view while it exists.
            _diskSpaceController.DiskSpaceUpdated += DiskSpaceUpdated;
        }

        private void DiskSpaceUpdated(object sender, DiskSpaceViewModel info)
        {
            // The strings and the visibility flag are computed on the calling thread; only the
            // view changes go through the dispatcher.
            string availableSpace = info.FormatDataSize(info.SizeAvailable);
            bool deleteAllAllowed = info.SizeOfPublications > 0;

            Dispatcher.Current.BeginInvoke(() =>
            {
                // The bar works in whole megabytes so the byte counts fit an int. Progress is used
                // space, total minus available, so a disk with half its space free shows a
                // half-full bar.
                _progress.Max = (int) BytesConverter.ConvertBytesToMB(info.SizeTotalDiskSpace);
                _progress.Progress = (int) BytesConverter.ConvertBytesToMB(info.SizeTotalDiskSpace - info.SizeAvailable);

                _total.Text = DisplayValues.AppSize_TotalAvailable + " " + availableSpace;
                string paperPublications = DisplayValues.Paper_Name + " " + DisplayValues.AppSize_Publications;
                long sizeOfPublications = info.SizeOfPublications;
                string formattedSize = info.FormatDataSize(sizeOfPublications);

                _publications.Text = paperPublications + " " + formattedSize;

                // Invisible rather than Gone keeps the link's space in the layout when no
                // publications are stored.
                _deleteAllText.Visibility = deleteAllAllowed ? ViewStates.Visible : ViewStates.Invisible;
            });
        }

        /// <summary>
        /// This is an async void event handler, so the catch is the only place an error from the
        /// service call is handled; the error is logged, not rethrown.
        /// </summary>
        private async void OnDeleteButtonClicked(object sender, EventArgs e)
        {
            try
            {
                await _publicationMaintenanceService.Value.MarkAllPublicationsDeletedWithQuestion();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The flag stops the handlers from being removed twice when Dispose runs more than
            // once; the base call still runs every time.
            if (!_disposed)
            {
                if (_deleteAllText != null)
                {
                    _deleteAllText.Click -= OnDeleteButtonClicked;
                }

                if (_diskSpaceController != null)
                {
                    _diskSpaceController.DiskSpaceUpdated -= DiskSpaceUpdated;
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }
    }
}
