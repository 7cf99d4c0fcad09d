/*
 * Holds one cover cell of a RecyclerView and passes its state and commands on to the
 * PublicationView found in the item layout. Taps on the cover and on its offline control become
 * PublicationSelected or RemovePublicationSelected. Both are raised with the holder as sender and
 * empty arguments, so listeners find the item through the holder. AddHandlers and RemoveHandlers
 * pair up the subscriptions, and Dispose removes them as well.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using OBDEZA.MobileApps.PaperApp.Resources;
using Android.Content;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using System.Threading.Tasks;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Custom;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Custom.PublicationViews;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.ViewHolders
{
	public class CoverItemViewHolder : RecyclerView.ViewHolder
	{
		public event EventHandler PublicationSelected;
		public event EventHandler RemovePublicationSelected;

		private readonly PublicationView _publicationView;

	    private bool _downloaded = false;
	    /// <summary>
	    /// Setting Downloaded reloads the offline image on the cover right away, even when the
	    /// value has not changed.
	    /// </summary>
	    public bool Downloaded
	    {
	        get => _downloaded;
	        set
	        {
	            _downloaded = value;
	            UpdateDownloaded();
            }
	    }

	    /// <summary>
	    /// Makes the handler removal in Dispose run only once, even if Dispose is called again.
	    /// </summary>
	    private bool _disposed = false;

        public bool DownloadProgressVisible
        {
            get => _publicationView.DownloadProgressVisible;
            set => _publicationView.DownloadProgressVisible = value;
        }

	    public string DateText
	    {
	        get => _publicationView.DateText;
	        set => _publicationView.DateText = value;
        }

        public CoverItemViewHolder(View item) : base(item)
		{
			_publicationView = item.FindViewById<PublicationView>(Resource.Id.CoverItemImage);
		    // The cover starts at the default archive size when the holder is created.
		    SetDefaultSize();
		}

		/// <summary>
		/// Each call adds another subscription, so every call needs a matching RemoveHandlers.
		/// </summary>
		public void AddHandlers()
		{
			_publicationView.Click += ViewClick;
		    _publicationView.OfflineClick += OfflineClick;
        }

		public void RemoveHandlers()
		{
            _publicationView.Click -= ViewClick;
            _publicationView.OfflineClick -= OfflineClick;
        }

		private void ViewClick(object sender, EventArgs e)
		{
			PublicationSelected?.Invoke(this, EventArgs.Empty);
		}

	    private void OfflineClick(object sender, EventArgs e)
	    {
	        // A downloaded cover with no download showing asks for removal. A cover that is not
	        // downloaded, or is showing a download, treats the offline tap as a normal selection.
	        if (Downloaded && !DownloadProgressVisible)
	        {
                RemovePublicationSelected?.Invoke(this, EventArgs.Empty);
                return;
	        }

            PublicationSelected?.Invoke(this, EventArgs.Empty);
	    }

		private void UpdateDownloaded()
		{
			// Passes the downloaded state to LoadOfflineImage: true when downloaded, false
			// otherwise.
			if (!Downloaded)
			{
				_publicationView.LoadOfflineImage(false);
			}
			else
			{
				_publicationView.LoadOfflineImage(true);
			}
		}

		public void LoadPlaceHolder()
		{
            _publicationView.LoadPlaceHolder();
        }

		public async Task FetchOrLoadImage(string url, int height, bool useAspectRatio = false)
		{
            await _publicationView.GetCoverImageAsync(url, height, useAspectRatio);
		}

		public bool ImageAlreadyLoaded(string url,int height)
		{
			return _publicationView.ImageAlreadyLoaded(url, height);
        }

		public void SetProgress(int progress)
		{
			_publicationView.SetProgress(progress);
		}

		public void ClearAnimations()
		{
            _publicationView.ClearAnimation();
		}

	    public void SetRedBoxData(PublicationViewModel publication)
		{
		    _publicationView.SetRedBoxData(publication);
	    }

	    public void SetMargins(bool isLast)
	    {
	        // The last item gets 0. Other items get the coverItem dimension, which
	        // GetDimensionPixelSize converts to whole pixels. The left and top margins are kept.
	        var bottomMargin = 0;
	        if (!isLast)
	        {
	            bottomMargin = Android.App.Application.Context.Resources.GetDimensionPixelSize(Resource.Dimension.coverItem);
	        }

	        var layoutParams = (RecyclerView.LayoutParams)ItemView.LayoutParameters;
	        layoutParams.SetMargins(layoutParams.LeftMargin, layoutParams.TopMargin, bottomMargin, layoutParams.BottomMargin);
	    }

	    public void SetDefaultSize()
	    {
	        _publicationView.SetDefaultArchiveSize();
	    }

	    protected override void Dispose(bool disposing)
	    {
	        if (_disposed == false)
	        {
	            _disposed = true;

	            if (_publicationView != null)
	            {
	                _publicationView.Click -= ViewClick;
	                _publicationView.OfflineClick -= OfflineClick;
	            }
	        }

	        // The base Dispose runs on every call, not only the first.
	        base.Dispose(disposing);
	    }
	}
}
