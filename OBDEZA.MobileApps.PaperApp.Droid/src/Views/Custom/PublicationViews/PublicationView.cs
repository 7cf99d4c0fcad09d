using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using OBDEZA.MobileApps.PaperApp.Droid.Extensions;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom.PublicationViews
{
    /// <summary>
    /// One edition's cover: the cover image, its red label box, the date, the download progress
    /// and the offline marker (a tap on the marker raises OfflineClick, a tap elsewhere Click).
    /// Covers come through the shared image cache.
    /// </summary>
    public class PublicationView : FrameLayout
    {
        private const float DefaultCoverRatio = 1.4f;

        private ImageView _cover;
        private TextView _redBox;
        private TextView _date;
        private ProgressBar _progress;
        private TextView _offline;

        public event EventHandler OfflineClick;

        public PublicationView(Context context) : base(context)
        {
            Initialize(context);
        }

        public PublicationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        private void Initialize(Context context)
        {
            var content = new LinearLayout(context) { Orientation = Orientation.Vertical };

            _cover = new ImageView(context);
            _cover.SetScaleType(ImageView.ScaleType.FitXy);
            content.AddView(_cover, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

            _redBox = new TextView(context) { Visibility = ViewStates.Gone };
            _redBox.SetBackgroundColor(Color.Red);
            _redBox.SetTextColor(Color.White);
            content.AddView(_redBox, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

            _date = new TextView(context);
            content.AddView(_date, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

            _progress = new ProgressBar(context) { Max = 100, Visibility = ViewStates.Gone };
            content.AddView(_progress, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

            _offline = new TextView(context);
            _offline.Click += (sender, e) => OfflineClick?.Invoke(this, EventArgs.Empty);
            content.AddView(_offline, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

            AddView(content, new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
        }

        public bool DownloadProgressVisible
        {
            get => _progress.Visibility == ViewStates.Visible;
            set => _progress.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        public string DateText
        {
            get => _date.Text;
            set => _date.Text = value;
        }

        public void SetFixedImageSize(int width, int height)
        {
            _cover.LayoutParameters = new LinearLayout.LayoutParams(width, height);
        }

        /// <summary>
        /// The archive's cover size: the configured cover width, and a paper page's height.
        /// </summary>
        public void SetDefaultArchiveSize()
        {
            var width = Resources.GetDimensionPixelSize(Resource.Dimension.cover_width);
            SetFixedImageSize(width, (int)(width * DefaultCoverRatio));
        }

        /// <summary>
        /// The red box shows the edition's label (preview, special...) and is hidden without one.
        /// </summary>
        public void SetRedBoxData(PublicationViewModel publication)
        {
            if (publication != null && publication.ShowLabel)
            {
                _redBox.Text = publication.LabelText;
                _redBox.Visibility = ViewStates.Visible;
            }
            else
            {
                _redBox.Text = string.Empty;
                _redBox.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Loads the cover at a fixed size.
        /// </summary>
        public async Task GetCoverImageAsync(string url, int width, int height)
        {
            await _cover.FetchOrLoadCoverFromCache(url, width, height);
        }

        /// <summary>
        /// Loads the cover at a fixed height; with useAspectRatio the width follows the picture.
        /// </summary>
        public async Task GetCoverImageAsync(string url, int height, bool useAspectRatio)
        {
            var ratio = await _cover.FetchOrLoadCoverFromCache(url, 0, height);
            if (useAspectRatio && ratio > 0)
            {
                Dispatcher.Current.BeginInvoke(() => SetFixedImageSize((int)(height * ratio), height));
            }
        }

        public bool ImageAlreadyLoaded(string url, int height)
        {
            return _cover.ImageAlreadyLoaded(url, 0, height);
        }

        public void LoadPlaceHolder()
        {
            _cover.Tag = null;
            _cover.SetImageDrawable(new ColorDrawable(Color.LightGray));
        }

        public void ClearAnimations()
        {
            ClearAnimation();
            _cover.ClearAnimation();
            _progress.ClearAnimation();
        }

        /// <summary>
        /// The marker says whether the edition is on the device (a tap then offers removal) or can
        /// be downloaded.
        /// </summary>
        public void LoadOfflineImage(bool downloaded)
        {
            _offline.Text = downloaded ? "Offline" : "Download";
            _offline.ContentDescription = _offline.Text;
        }

        public void SetProgress(int progress)
        {
            _progress.Progress = Math.Max(0, Math.Min(100, progress));
        }
    }
}
