/*
 * Feeds a RecyclerView one cover row per PublicationViewModel, plus a trailing load-more row while
 * loading, and keeps those rows in step with download and removal messages from PubSub. Each
 * handler finds the publication by key and updates its view model. Then, on the dispatcher, it
 * patches the bound CoverItemViewHolder, or requests a rebind when the holder lies outside the
 * visible band. Publications indexes double as adapter positions, which is how holders are looked
 * up. Holder taps are re-raised as PublicationSelected and RemovePublication, carrying the
 * matching model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using OBDEZA.MobileApps.PaperApp.Droid.Views.ViewHolders;
using OBDEZA.MobileApps.PaperApp.Events;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using PubSub;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters
{
    public class CoverItemAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// View type for the single trailing load-more row; any view type other than
        /// CoverViewHolder is inflated as that row.
        /// </summary>
        private const int LoadingViewholder = 0;
        private const int CoverViewHolder = 1;

        /// <summary>
        /// Set on attach and cleared on detach; while it is null, GetViewHolder finds nothing, so
        /// message handlers only update the view models.
        /// </summary>
        private RecyclerView _recycler;
        /// <summary>
        /// Index i in this list is also adapter position i, because the load-more row, when shown,
        /// always comes after every publication.
        /// </summary>
        public List<PublicationViewModel> Publications;

        private bool _isLoading;

        /// <summary>
        /// Raised with the publication at the tapped holder's adapter position.
        /// </summary>
        public event EventHandler<PublicationViewModel> PublicationSelected;
        public event EventHandler<PublicationViewModel> RemovePublication;

        /// <summary>
        /// Adds one slot for the load-more row, but only when more than one publication is present,
        /// matching the guard in the IsLoading setter. Example: 5 publications while loading gives
        /// 6; with 1 publication it stays 1.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                if (IsLoading && PublicationCount > 1)
                {
                    return PublicationCount + 1;
                }
                return PublicationCount;
            }
        }

        public int PublicationCount => Publications.Count;

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                // The field is stored before notifying, so ItemCount below already reflects the
                // new state.
                _isLoading = value;

                // If this _publications.Count is 1 then we crash on android 6
                if (Publications.Count > 1)
                {
                    // With 5 publications, turning loading on makes ItemCount 6 and inserts at
                    // position 5. Turning it off makes ItemCount 5 and removes position 5, the
                    // same slot.
                    if (_isLoading)
                    {
                        NotifyItemInserted(ItemCount - 1);
                    }
                    else
                    {
                        NotifyItemRemoved(ItemCount);
                    }
                }
            }
        }

        /// <summary>
        /// Every subscription made here is removed in OnDetachedFromRecyclerView, using the same
        /// handler methods.
        /// </summary>
        public CoverItemAdapter()
        {
            // Subscribe to events
            PubSub.PubSubExtensions.Subscribe<PublicationsRemovedEvent>(this, OnPublicationsRemoved);
            PubSub.PubSubExtensions.Subscribe<PublicationRemovedEvent>(this, OnPublicationRemoved);
            PubSub.PubSubExtensions.Subscribe<PublicationDownloadProgressEvent>(this, PublicationDownloadProgressChanged);
            PubSub.PubSubExtensions.Subscribe<PublicationDownloadErrorEvent>(this, PublicationDownloadError);
            PubSub.PubSubExtensions.Subscribe<RemovePublicationFromUiEvent>(this, RemovePublicationFromUi);
            PubSub.PubSubExtensions.Subscribe<StartStopProgressEvent>(this, StartStropProgress);
            Publications = new List<PublicationViewModel>();
        }

        private void StartStropProgress(StartStopProgressEvent e)
        {
            // SingleOrDefault throws if two publications share the key; a missing key just ends
            // the handler.
            var pub = Publications.SingleOrDefault(x => x.PublicationKey == e.PublicationKey);
            if (pub == null)
            {
                return;
            }

            Dispatcher.Current.Invoke(() =>
            {
                var view = GetViewHolder(pub);
                if (view != null)
                {
                    if (e.StartStop)
                    {
                        // Progress is set to 1 so the bar shows as started before any progress
                        // event arrives.
                        view.SetProgress(1);
                        view.DownloadProgressVisible = true;
                    }
                    else
                    {
                        // On stop, the bar stays visible while the view model still reports a
                        // download in progress, so a running download keeps its indicator.
                        if (!e.StartStop && !pub.DownloadInProgress)
                        {
                            view.DownloadProgressVisible = false;
                        }
                    }
                }
            });
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            _recycler = recyclerView;
        }

        public override void OnDetachedFromRecyclerView(RecyclerView recyclerView)
        {
            PubSub.PubSubExtensions.Unsubscribe<PublicationsRemovedEvent>(this, OnPublicationsRemoved);
            PubSub.PubSubExtensions.Unsubscribe<PublicationRemovedEvent>(this, OnPublicationRemoved);
            PubSub.PubSubExtensions.Unsubscribe<PublicationDownloadProgressEvent>(this, PublicationDownloadProgressChanged);
            PubSub.PubSubExtensions.Unsubscribe<PublicationDownloadErrorEvent>(this, PublicationDownloadError);
            PubSub.PubSubExtensions.Unsubscribe<RemovePublicationFromUiEvent>(this, RemovePublicationFromUi);
            PubSub.PubSubExtensions.Unsubscribe<StartStopProgressEvent>(this, StartStropProgress);

            // Cleared before the base call so later dispatched work cannot reach the detached
            // view.
            _recycler = null;
            base.OnDetachedFromRecyclerView(recyclerView);
        }

        private void RemovePublicationFromUi(RemovePublicationFromUiEvent e)
        {
            Dispatcher.Current.BeginInvoke(() =>
            {
                // Walks backwards so that RemoveAt does not shift the entries still to be checked;
                // every entry with the key is removed, not just the first.
                for (int i = Publications.Count - 1; i >= 0; i--)
                {
                    if (Publications[i].PublicationKey == e.PublicationKey)
                    {
                        Publications.RemoveAt(i);

                        if (i <= ItemCount)
                        {
                            // Each removal is reported at the index it had, which stays valid
                            // because only later indexes have shifted.
                            NotifyItemRemoved(i);
                        }
                    }
                }
            });
        }

        private void PublicationDownloadError(PublicationDownloadErrorEvent errorEvent)
        {
            var pub = Publications.SingleOrDefault(x => x.PublicationKey == errorEvent.PublicationKey);
            if (pub == null)
            {
                return;
            }

            // The view model is updated before any UI work, so a later rebind in OnBindViewHolder
            // shows the error state even when no holder is found now.
            PublicationViewModelMapper.MapPublicationDownloadErrorEvent(pub, errorEvent);

            Dispatcher.Current.BeginInvoke(() =>
            {
                var coverItemViewHolder = GetViewHolder(pub);
                if (coverItemViewHolder != null)
                {
                    if (coverItemViewHolder.DownloadProgressVisible)
                    {
                        coverItemViewHolder.DownloadProgressVisible = false;
                    }
                    coverItemViewHolder.SetProgress(0);
                    // Uses IsDownloaded here, while the progress and bind paths combine
                    // IsDownloadedOptimized and IsDownloadedReplica.
                    coverItemViewHolder.Downloaded = pub.IsDownloaded;
                    // A holder in the visible band was patched in place above; otherwise the row
                    // is rebound from the updated model.
                    if (!ViewHolderVisible(coverItemViewHolder))
                    {
                        NotifyItemChanged(coverItemViewHolder.AdapterPosition);
                    }
                }
            });
        }

        private void OnPublicationsRemoved(PublicationsRemovedEvent obj)
        {
            // Ignores the event's contents and marks every non-null publication in the list as
            // removed.
            foreach (var pub in Publications)
            {
                if (pub == null)
                {
                    continue;
                }

                PublicationRemoved(pub);
            }
        }

        private void OnPublicationRemoved(PublicationRemovedEvent obj)
        {
            var pub = Publications.SingleOrDefault(x => x != null && x.PublicationKey == obj.PublicationKey);

            if (pub == null)
            {
                return;
            }

            PublicationRemoved(pub);
        }

        private void PublicationRemoved(PublicationViewModel pub)
        {
            // Marks the model first, so any row bound later also reflects the removal.
            pub.SetRemoved();

            // Doesn't need to be on the main thread, but lets just be safe for now
            Dispatcher.Current.BeginInvoke(() =>
            {
                var coverItemViewHolder = GetViewHolder(pub);
                if (coverItemViewHolder != null)
                {
                    if (coverItemViewHolder.DownloadProgressVisible)
                    {
                        coverItemViewHolder.DownloadProgressVisible = false;
                    }
                    // Downloaded is forced off rather than read from the model, so the row shows
                    // as not downloaded whatever the model still holds.
                    coverItemViewHolder.Downloaded = false;
                    coverItemViewHolder.SetProgress(0);
                    if (!ViewHolderVisible(coverItemViewHolder))
                    {
                        NotifyItemChanged(coverItemViewHolder.AdapterPosition);
                    }
                }
            });
        }

        private void PublicationDownloadProgressChanged(PublicationDownloadProgressEvent args)
        {
            // Any exception raised while finding, mapping or dispatching, including a duplicate
            // key from SingleOrDefault, is logged and swallowed.
            try
            {
                var publicationDownloading = Publications.SingleOrDefault(x => x != null && x.PublicationKey == args.PublicationKey);

                if (publicationDownloading == null)
                {
                    return;
                }

                // Updates the model first so off-screen rows pick up the new percentage when they
                // are next bound.
                PublicationViewModelMapper.MapPublicationDownloadProgressEvent(publicationDownloading, args);

                Dispatcher.Current.Invoke(() =>
                {
                    var coverItemViewHolder = GetViewHolder(publicationDownloading);
                    if (coverItemViewHolder != null)
                    {
                        coverItemViewHolder.SetProgress(args.PercentageComplete);
                        // The bar shows while the download is incomplete and hides once the event
                        // reports completion.
                        if (!args.IsComplete && !coverItemViewHolder.DownloadProgressVisible)
                        {
                            coverItemViewHolder.DownloadProgressVisible = true;
                        }

                        if (args.IsComplete && coverItemViewHolder.DownloadProgressVisible)
                        {
                            coverItemViewHolder.DownloadProgressVisible = false;
                        }

                        if (args.IsComplete)
                        {
                            // Downloaded counts as true when either the optimized or the replica
                            // copy is present.
                            coverItemViewHolder.Downloaded = publicationDownloading.IsDownloadedOptimized || publicationDownloading.IsDownloadedReplica;
                        }

                        if (!ViewHolderVisible(coverItemViewHolder))
                        {
                            NotifyItemChanged(coverItemViewHolder.AdapterPosition);
                        }
                    }
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        /// <summary>
        /// Treats a row as visible anywhere within one item width beyond either edge. Example:
        /// recycler width 1000 and item width 300 accept X from -300 to 1300, so X = -350 or 1350
        /// counts as not visible.
        /// </summary>
        private bool ViewHolderVisible(CoverItemViewHolder viewHolder)
        {
            var viewX = viewHolder.ItemView.GetX();

            // Written as 0 - width, this is the left edge less one item width.
            if (viewX < 0 - viewHolder.ItemView.Width)
            {
                return false;
            }

            if (viewX > _recycler.Width + viewHolder.ItemView.Width)
            {
                return false;
            }

            return true;
        }

        private CoverItemViewHolder GetViewHolder(PublicationViewModel pub)
        {
            CoverItemViewHolder viewHolder = null;

            // Because list index equals adapter position, the list index serves as the position;
            // -1 means the model is no longer in the list.
            var index = Publications.IndexOf(pub);

            if (index != -1 && _recycler != null)
            {
                // Returns null when no holder is laid out at that position or when the holder
                // there is not a cover row.
                if (_recycler.FindViewHolderForAdapterPosition(index) is CoverItemViewHolder foundViewHolder)
                {
                    viewHolder = foundViewHolder;
                }
            }

            return viewHolder;
        }

        public void InsertExtraData(List<PublicationViewModel> data)
        {
            if (data != null && data.Any())
            {
                var oldCount = Publications.Count;
                // Publications.Count is never negative, so this branch never runs; oldCount is the
                // plain current count.
                if (oldCount < 0)
                {
                    oldCount = 0;
                }
                Publications.AddRange(data);
                // Example: with 10 publications, adding 5 reports positions 10 to 14 as inserted,
                // and a load-more row after them shifts down.
                NotifyItemRangeInserted(oldCount, data.Count);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, [GeneratedEnum] int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            // Any view type other than CoverViewHolder gets the load-more layout.
            if (viewType == CoverViewHolder)
            {
                return new CoverItemViewHolder(inflater.Inflate(Resource.Layout.RvCoverItem, parent, false));
            }
            else
            {
                return new CoverLoadMoreViewHolder(inflater.Inflate(Resource.Layout.RvCoverLoadMore, parent, false));
            }
        }

        /// <summary>
        /// Tap handlers are wired only while a holder is attached to the window and unwired on
        /// detach, so a recycled holder never carries two subscriptions.
        /// </summary>
        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            base.OnViewAttachedToWindow(holder);

            if (holder is CoverItemViewHolder coverViewHolder)
            {
                coverViewHolder.PublicationSelected += OnPublicationSelected;
                coverViewHolder.RemovePublicationSelected += OnRemovePublication;
                coverViewHolder.AddHandlers();
            }
        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            if (holder is CoverItemViewHolder coverViewHolder)
            {
                coverViewHolder.PublicationSelected -= OnPublicationSelected;
                coverViewHolder.RemovePublicationSelected -= OnRemovePublication;
                coverViewHolder.RemoveHandlers();
            }

            base.OnViewDetachedFromWindow(holder);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Load-more rows need no binding and are skipped.
            if (holder.ItemViewType == CoverViewHolder)
            {
                var coverViewHolder = holder as CoverItemViewHolder;
                var item = Publications[position];
                if (item != null)
                {
                    // Clears the animation and size state left over from a recycled holder before
                    // the new item's state is applied.
                    coverViewHolder.ClearAnimations();
                    coverViewHolder.SetDefaultSize();
                    // The last-row margin applies only when the cover is the final item. With 5
                    // publications, position 4 qualifies when not loading, but not while loading,
                    // when ItemCount is 6.
                    coverViewHolder.SetMargins(position == ItemCount - 1);
                    coverViewHolder.DateText = item.DateText;
                    coverViewHolder.SetRedBoxData(item);
                    coverViewHolder.Downloaded = item.IsDownloadedOptimized || item.IsDownloadedReplica;
                    coverViewHolder.DownloadProgressVisible = item.DownloadInProgress;
                    coverViewHolder.SetProgress(item.PercentageComplete);

                    // The cover loads without being awaited, so binding returns at once while the
                    // image is fetched.
                    LoadCover(coverViewHolder, item).Forget();
                }
            }
        }

        private void OnPublicationSelected(object s, EventArgs e)
        {
            // The sender's current adapter position selects the publication, so it must still
            // match the Publications index.
            int position = ((CoverItemViewHolder)s).AdapterPosition;
            PublicationSelected?.Invoke(this, Publications[position]);
        }

        private void OnRemovePublication(object s, EventArgs e)
        {
            int position = ((CoverItemViewHolder)s).AdapterPosition;
            RemovePublication?.Invoke(this, Publications[position]);
        }

        private async Task LoadCover(CoverItemViewHolder coverItemViewHolder, PublicationViewModel publicationViewModel)
        {
            // The placeholder shows first, so a recycled holder never shows the previous item's
            // cover while the new one loads.
            coverItemViewHolder.LoadPlaceHolder();

            // Width in pixels from the cover_width dimension, also used to tell whether the image
            // is already loaded at that size.
            var imageWidth = Application.Context.Resources.GetDimensionPixelSize(Resource.Dimension.cover_width);
            // The switch value is the constant Replica, so only the Replica case runs. It tries
            // the replica portrait first and falls back to the optimized one.
            switch (PublicationReadValue.Replica)
            {
                case PublicationReadValue.Optimized:
                    // A path counts only if it is non-empty and has a file extension; otherwise
                    // the other variant is tried.
                    if (!string.IsNullOrEmpty(publicationViewModel.CoverImagePortraitOptimized) && Path.HasExtension(publicationViewModel.CoverImagePortraitOptimized))
                    {
                        if (!coverItemViewHolder.ImageAlreadyLoaded(publicationViewModel.CoverImagePortraitOptimized, imageWidth))
                        {
                            await coverItemViewHolder.FetchOrLoadImage(
                                publicationViewModel.CoverImagePortraitOptimized, imageWidth, true);
                        }
                    }
                    else if (!string.IsNullOrEmpty(publicationViewModel.CoverImagePortraitReplica) && Path.HasExtension(publicationViewModel.CoverImagePortraitReplica))
                    {
                        if (!coverItemViewHolder.ImageAlreadyLoaded(publicationViewModel.CoverImagePortraitReplica, imageWidth))
                        {
                            await coverItemViewHolder.FetchOrLoadImage(
                                publicationViewModel.CoverImagePortraitReplica, imageWidth, true);
                        }
                    }
                    break;
                case PublicationReadValue.Replica:
                    // When neither path qualifies, only the placeholder remains.
                    if (!string.IsNullOrEmpty(publicationViewModel.CoverImagePortraitReplica) && Path.HasExtension(publicationViewModel.CoverImagePortraitReplica))
                    {
                        // Skips fetching when the holder already shows this path at this width.
                        if (!coverItemViewHolder.ImageAlreadyLoaded(publicationViewModel.CoverImagePortraitReplica, imageWidth))
                        {
                            await coverItemViewHolder.FetchOrLoadImage(
                                publicationViewModel.CoverImagePortraitReplica, imageWidth, true);
                        }
                    }
                    else if (!string.IsNullOrEmpty(publicationViewModel.CoverImagePortraitOptimized) && Path.HasExtension(publicationViewModel.CoverImagePortraitOptimized))
                    {
                        if (!coverItemViewHolder.ImageAlreadyLoaded(publicationViewModel.CoverImagePortraitOptimized, imageWidth))
                        {
                            await coverItemViewHolder.FetchOrLoadImage(
                                publicationViewModel.CoverImagePortraitOptimized, imageWidth, true);
                        }
                    }
                    break;
                default:
                    // Thrown for any read value other than Optimized or Replica.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override int GetItemViewType(int position)
        {
            // Positions at or past the publication count can exist only while loading with more
            // than one publication, as ItemCount allows.
            if (IsLoading && position >= PublicationCount)
            {
                return LoadingViewholder;
            }

            return CoverViewHolder;
        }
    }
}
