/*
 * Shows one archive category as a titled row of publication covers that scrolls sideways and loads
 * more covers as the user scrolls. The constructor resolves the archive controller and lazy
 * configuration from the container, then builds the row and its CoverItemAdapter.
 * OnAttachedToWindow wires the scroll and adapter events, and OnDetachedFromWindow unwires them
 * and releases the list. InsertData supplies the first list. After that, scroll events call
 * LoadMorePublications, which asks the controller for the next page and appends it. Taps in the
 * adapter are raised again as this view's PublicationSelected and RemovePublication events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using Android.Content;
using Autofac;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class ArchiveCategoryView : FrameLayout
    {
        public event EventHandler<PublicationViewModel> PublicationSelected;
        public event EventHandler<PublicationViewModel> RemovePublication;

        private readonly PublicationArchiveContainerController _archiveContainerController;
        private readonly Lazy<IPaperAppConfiguration> _paperAppConfiguration;
        private readonly PublicationCategoryViewModel _publicationCategoryViewModel;
        /// <summary>
        /// Set by InsertData once a first list has arrived; paging on scroll stays off until then.
        /// </summary>
        private bool _dataLoaded = false;
        /// <summary>
        /// Time of the last completed page load. It starts at DateTime.MinValue, so the first 500
        /// ms check in OnScrolledEvent always passes.
        /// </summary>
        private DateTime _lastLoadedDate;
        private RecyclerView _recyclerView;
        private CoverItemAdapter _adapter;
        private RecyclerViewOnScrollListener _onScrollListener;


        public ArchiveCategoryView(Context context, PublicationCategoryViewModel publicationCategoryViewModel) : base(context)
        {
            _archiveContainerController = App.Container.Resolve<PublicationArchiveContainerController>();
            _paperAppConfiguration = App.Container.Resolve<Lazy<IPaperAppConfiguration>>();
            _publicationCategoryViewModel = publicationCategoryViewModel;

            var view = View.Inflate(context, Resource.Layout.ArchiveCategoryView, this);
            // The using block releases only the managed wrapper; the title view itself stays in
            // the inflated layout.
            using (var titleTextView = view.FindViewById<TextView>(Resource.Id.NameTextView))
            {
                titleTextView.Text = _publicationCategoryViewModel.Name;
            }

            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.PublicationRecyclerView);
            // Horizontal and not reversed, so covers run left to right in a single row.
            _recyclerView.SetLayoutManager(new Android.Support.V7.Widget.LinearLayoutManager(_recyclerView.Context, Android.Support.V7.Widget.LinearLayoutManager.Horizontal, false));
            _adapter = new CoverItemAdapter();
            _recyclerView.SetAdapter(_adapter);
            // The listener is registered only in OnAttachedToWindow, so scroll events start once
            // the view joins a window.
            _onScrollListener = new RecyclerViewOnScrollListener();
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            _onScrollListener.OnScrolledEvent += OnScrolledEvent;
            _recyclerView.AddOnScrollListener(_onScrollListener);
            _adapter.PublicationSelected += AdapterPublicationSelected;
            _adapter.RemovePublication += AdapterRemovePublication;
        }

        protected override void OnDetachedFromWindow()
        {
            _onScrollListener.OnScrolledEvent -= OnScrolledEvent;
            // Removes every scroll listener from the list, not only this view's own.
            _recyclerView.ClearOnScrollListeners();
            _onScrollListener = null;
            _recyclerView.SetLayoutManager(null);
            _recyclerView.SetAdapter(null);
            if (_adapter != null)
            {
                _adapter.PublicationSelected -= AdapterPublicationSelected;
                _adapter.RemovePublication -= AdapterRemovePublication;
                // The fields are nulled so that LoadMorePublications callbacks still pending see a
                // detached view and return early.
                _adapter = null;
            }
            if (_recyclerView != null)
            {
                _recyclerView.Dispose();
                _recyclerView = null;
            }
            base.OnDetachedFromWindow();
        }


        public void InsertData(List<PublicationViewModel> data)
        {
            // A null list is ignored and leaves _dataLoaded unchanged.
            if (data != null)
            {
                // The adapter update is queued on the dispatcher, but _dataLoaded is set right
                // away, before the queued update runs.
                Dispatcher.Current.BeginInvoke(() =>
                {
                    _adapter.Publications = data ?? new List<PublicationViewModel>();
                    _adapter.NotifyDataSetChanged();
                });
                _dataLoaded = true;
            }
        }

        private void OnScrolledEvent(object sender, EventArgs e)
        {
            // Paging runs only when five conditions hold: a first list exists, the adapter still
            // exists, it is not already loading, at least 500 ms have passed since the last load,
            // and the controller reports more items for this category code.
            if (_dataLoaded && _adapter != null && !_adapter.IsLoading)
            {
                if ((DateTime.Now - _lastLoadedDate).TotalMilliseconds >= 500)
                {
                    if (_archiveContainerController.HasMoreItems(_publicationCategoryViewModel.Code))
                    {
                        LoadMorePublications();
                    }
                }
            }
        }

        private void AdapterRemovePublication(object sender, PublicationViewModel e)
        {
            RemovePublication?.Invoke(this, e);
        }
        private void AdapterPublicationSelected(object sender, PublicationViewModel e)
        {
            PublicationSelected?.Invoke(this, e);
        }

        public List<PublicationViewModel> GetPublications()
        {
            // Returns null, not an empty list, when there is no CoverItemAdapter or it holds no
            // publications.
            var adapter = _recyclerView.GetAdapter() as CoverItemAdapter;
            var publications = adapter?.Publications;
            if (publications != null && publications.Any())
            {
                return publications;
            }
            return null;
        }

        private void LoadMorePublications()
        {
            // Posted to the list's message queue, so the work starts after the current scroll
            // callback returns.
            _recyclerView.Post(new Action( async () => {
                // The view may have been detached between posting and running.
                if (_adapter == null || _recyclerView == null)
                {
                    return;
                }
                try
                {
                    _adapter.IsLoading = true;

                    // The page index counts the full or partial pages already shown. With a page
                    // size of 10, 20 covers give page 2, and 25 covers give ceil(2.5) = 3.
                    int page = (int)Math.Ceiling((double) _adapter.PublicationCount / _paperAppConfiguration.Value.DefaultPagesize);
                    var publications = await _archiveContainerController.LoadNextPublicationsForCategory(_publicationCategoryViewModel, page);

                    // Checked again because the view can be detached while the load is being
                    // awaited.
                    if (_adapter == null || _recyclerView == null)
                    {
                        return;
                    }
                    _adapter.IsLoading = false;

                    // Only a load that finished without throwing updates the time check, so a
                    // failed load can be tried again on the next scroll.
                    _lastLoadedDate = DateTime.Now;
                    if (publications.Any())
                    {
                      _adapter?.InsertExtraData(publications);
                    }
                }
                catch (Exception e)
                {
                    // Errors are logged and not rethrown, since nothing awaits this async lambda.
                    Logger.Error(e);
                }
                finally
                {
                    // Clears the loading flag on every exit path, errors included, so scrolling
                    // can trigger the next page.
                    if (_adapter != null)
                    {
                        _adapter.IsLoading = false;
                    }
                }

            }));
        }
    }
}
