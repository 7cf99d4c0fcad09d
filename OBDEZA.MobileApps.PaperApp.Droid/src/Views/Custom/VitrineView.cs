/*
 * Lays out publication covers in a GridLayout, with one PublicationGridCellView per publication
 * that is created, reused or removed as needed. GridCalculator supplies the column count and block
 * size. InsertData stores the list, asks the calculator for blocks and matches them against
 * existing child cells by PublicationKey. A configuration change rebuilds the grid and inserts the
 * stored list again. PubSub events for download progress, errors, start/stop and removals update
 * both the stored view models and each cell's own model, then refresh the cells on the UI thread.
 * Cell clicks surface through PublicationSelected, and Dispose unsubscribes all five events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Java.IO;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Events;
using OBDEZA.MobileApps.PaperApp.Helpers.Grid;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities;
using Math = System.Math;
using Exception = System.Exception;
using Android.Widget;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using PubSub;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class VitrineView : GridLayout
    {
        private readonly GridCalculator _gridCalculator;
        private readonly IDeviceInformation _deviceInformation;
        private readonly IPublicationMaintenanceService _publicationMaintenanceService;
        /// <summary>
        /// Holds the last list given to InsertData. It is kept so a configuration change can
        /// recalculate with the same data, and it is indexed by Block.PublicationIndex.
        /// </summary>
        private List<PublicationViewModel> _publications;
        private int _cellPadding;
        private bool _disposed;

        public event EventHandler<PublicationViewModel> PublicationSelected;

        /// <summary>
        /// Constructor used by layout inflation. It resolves its dependencies from the app's
        /// Autofac container.
        /// </summary>
        public VitrineView(Context context, IAttributeSet attrs) :
            this(context, attrs, 
                App.Container.Resolve<IDeviceInformation>(),
                App.Container.Resolve<GridCalculator>(),
                App.Container.Resolve<IPublicationMaintenanceService>())
        {
        }

        public VitrineView(Context context, IAttributeSet attrs, IDeviceInformation deviceInformation,
            GridCalculator gridCalculator, IPublicationMaintenanceService publicationMaintenanceService) 
            : base(context, attrs)
        {
            _gridCalculator = gridCalculator;
            _deviceInformation = deviceInformation;
            _publicationMaintenanceService = publicationMaintenanceService;
            // Setup must come before the first InsertData, because it sets the block size and the
            // ColumnCount that AddOrUpdateView checks against.
            GridSetup();

            // These subscriptions are tied to this instance and removed in Dispose. Cell refreshes
            // inside the handlers go through Dispatcher so that they reach the main thread.
            PubSub.PubSubExtensions.Subscribe<PublicationsRemovedEvent>(this, OnPublicationsRemoved);
            PubSub.PubSubExtensions.Subscribe<PublicationRemovedEvent>(this, OnPublicationRemoved);
            PubSub.PubSubExtensions.Subscribe<PublicationDownloadProgressEvent>(this, PublicationDownloadProgressChanged);
            PubSub.PubSubExtensions.Subscribe<PublicationDownloadErrorEvent>(this, PublicationDownloadError);
            PubSub.PubSubExtensions.Subscribe<StartStopProgressEvent>(this, StartStropProgress);
        }

        protected override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            // GridSetup clears all cells, so InsertData(null) rebuilds every cell from the stored
            // list. Failures are logged rather than thrown from this framework callback.
            try
            {
                GridSetup();
                InsertData(null);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }


        public void InsertData(List<PublicationViewModel> pubs)
        {
            // A null argument keeps the previous list, which is how a re-layout reuses the data.
            if (pubs != null)
                _publications = pubs;

            // The toolbar height is handed to the calculator again before every calculation.
            _gridCalculator.NavigationBarHeight = GetToolBarHeight();

            var blocks = _gridCalculator.CalculateCells(_publications);

            var cells = GetCells();

            if (cells?.Any() == true)
            {
                // The loop walks backwards so that removing a cell from both the view and the list
                // keeps the indices not yet visited valid. A cell stays only if its key still
                // appears among the publications.
                for (var i = cells.Count - 1; i >= 0; i--)
                {
                    if (!_publications.Any(x => x.PublicationKey == cells[i].Publication?.PublicationKey))
                    {
                        RemoveView(cells[i]);
                        cells.RemoveAt(i);
                    }
                }
            }

            foreach (var block in blocks)
            {
                // Each block refers to its publication by position. An existing cell with the same
                // key is reused rather than replaced, so it keeps its handlers.
                var blockPub = _publications[block.PublicationIndex];

                var cell = cells?.FirstOrDefault(x => x.Publication?.PublicationKey == blockPub.PublicationKey);
                AddOrUpdateView(block, cell);
            }
        }

        /// <summary>
        /// Detaches the three handlers added in AddOrUpdateView before removing every child, so
        /// removed cells no longer raise selection or removal events.
        /// </summary>
        public void ClearData()
        {
            if (ChildCount > 0)
            {
                foreach (var cell in GetCells())
                {
                    cell.Click -= CellClick;
                    cell.PublicationSelected -= CellClick;
                    cell.RemovePublicationSelected -= CellRemovePublicationSelected;
                }
                RemoveAllViews();
            }
        }

        private void GridSetup()
        {
            ClearData();
            _cellPadding = Resources.GetDimensionPixelSize(Resource.Dimension.cell_padding);
            // Example: with a 1080-pixel screen and 16-pixel cell padding, blocks are sized for
            // 1064 pixels. The calculator's resulting column count then becomes the grid's
            // ColumnCount.
            _gridCalculator.CalculateBlockSize(_deviceInformation.ScreenWidthPixels - _cellPadding);
            ColumnCount = _gridCalculator.NumberOfColumns;
        }

        private void StartStropProgress(StartStopProgressEvent e)
        {
            Dispatcher.Current.Invoke(() =>
            {
                // The whole body runs inside the dispatched action, so the cell lookup also
                // happens on the main thread.
                var cells = GetCells().Where(x => x.Publication.PublicationKey == e.PublicationKey);

                foreach (var cell in cells)
                {
                    // Start shows the progress indicator at 1. Stop hides it only if the
                    // publication is not still downloading.
                    if (e.StartStop)
                    {
                        cell.Setprogress(1);
                        cell.SetDownloadProgressvisible(true);
                    }
                    else if (!e.StartStop && !cell.Publication.DownloadInProgress)
                    {
                        cell.SetDownloadProgressvisible(false);
                    }
                }
            });
        }

        private void PublicationDownloadError(PublicationDownloadErrorEvent errorEvent)
        {
            // Both the stored models and each matching cell's model are mapped, so a later
            // InsertData and the visible cell show the same state.
            if (_publications != null)
            {
                foreach (var publicationViewModel in _publications.Where(x => x.PublicationKey == errorEvent.PublicationKey))
                {
                    PublicationViewModelMapper.MapPublicationDownloadErrorEvent(publicationViewModel, errorEvent);
                }
            }

            // Only the view refresh is dispatched; the mapping itself runs on the thread that
            // raised the event.
            foreach (var gridCell in GetCells().Where(x => x.Publication.PublicationKey == errorEvent.PublicationKey))
            {
                PublicationViewModelMapper.MapPublicationDownloadErrorEvent(gridCell.Publication, errorEvent);
                Dispatcher.Current.Invoke(gridCell.UpdateView);
            }
        }

        private void PublicationDownloadProgressChanged(PublicationDownloadProgressEvent args)
        {
            if (_publications != null)
            {
                foreach (var publicationViewModel in _publications.Where(x => x.PublicationKey == args.PublicationKey))
                {
                    PublicationViewModelMapper.MapPublicationDownloadProgressEvent(publicationViewModel, args);
                }
            }

            // Cells without a publication are skipped by the null-conditional key check and by the
            // null check before mapping.
            foreach (var gridCell in GetCells().Where(x => x.Publication?.PublicationKey == args.PublicationKey))
            {
                var pvwm = gridCell.Publication;
                if (pvwm != null)
                    PublicationViewModelMapper.MapPublicationDownloadProgressEvent(pvwm, args);

                Dispatcher.Current.Invoke(gridCell.UpdateView);
            }
        }

        private void OnPublicationsRemoved(PublicationsRemovedEvent obj)
        {
            // A bulk removal marks every stored and displayed publication as removed. The cells
            // stay in the grid and are only redrawn.
            if (_publications != null)
            {
                foreach (var publicationViewModel in _publications)
                {
                    publicationViewModel.SetRemoved();
                }
            }

            foreach (var gridCell in GetCells())
            {
                gridCell.Publication.SetRemoved();
                Dispatcher.Current.Invoke(gridCell.UpdateView);
            }
        }

        private void OnPublicationRemoved(PublicationRemovedEvent obj)
        {
            if (_publications != null)
            {
                // A single removal does the same, but only for publications with the event's key.
                foreach (var publicationViewModel in _publications.Where(x => x.PublicationKey == obj.PublicationKey))
                {
                    publicationViewModel.SetRemoved();
                }
            }

            foreach (var gridCell in GetCells().Where(x => x.Publication.PublicationKey == obj.PublicationKey))
            {
                gridCell.Publication.SetRemoved();
                Dispatcher.Current.Invoke(gridCell.UpdateView);
            }
        }

        private void AddOrUpdateView(Block block, PublicationGridCellView cell = null)
        {
            // A block that would reach past the last column is skipped, so no cell is created or
            // updated for it. Example: StartColumn 2 with width 2 needs 4 columns and is dropped
            // when ColumnCount is 3.
            if (block.StartColumn + block.BlockWidthCount > ColumnCount)
                return;

            var create = false;
            if (cell == null)
            {
                cell = new PublicationGridCellView(Context);
                create = true;
            }

            // Sizes are multiples of the block size. Example: a 200.6x300.4 block spanning 2x1
            // gives 401.2x300.4, which is floored to 401x300 for the layout params.
            var calculatedWidth = _gridCalculator.BlockSize.Width * block.BlockWidthCount;
            var calculatedHeight = _gridCalculator.BlockSize.Height * block.BlockHeightCount;

            var layoutParams = new LayoutParams
            {
                Width = (int)Math.Floor(calculatedWidth),
                Height = (int)Math.Floor(calculatedHeight),
                ColumnSpec = InvokeSpec(block.StartColumn, block.BlockWidthCount, GridLayout.Center),
                RowSpec = InvokeSpec(block.Row, block.BlockHeightCount, GridLayout.TopAlighment)
            };
            cell.LayoutParameters = layoutParams;

            // Each side gets half the padding, so two neighbouring cells are separated by one full
            // padding.
            var paddingLeft = _cellPadding / 2;
            var paddingTop = _cellPadding / 2;
            var paddingRight = _cellPadding / 2;
            var paddingBottom = _cellPadding / 2;
            cell.SetPadding(paddingLeft, paddingTop, paddingRight, paddingBottom);

            // The cell receives the content area left after padding, not yet rounded.
            cell.SetupView(_publications[block.PublicationIndex], calculatedHeight - paddingTop - paddingBottom, calculatedWidth - paddingLeft - paddingRight);

            // Handlers are attached only to new cells. A reused cell already has them from when it
            // was created, so it is not subscribed twice.
            if (create)
            {
                cell.Click += CellClick;
                cell.PublicationSelected += CellClick;
                cell.RemovePublicationSelected += CellRemovePublicationSelected;
                AddView(cell);
            }
        }

        /// <summary>
        /// Both the plain click and the cell's own PublicationSelected event arrive here and raise
        /// this view's PublicationSelected with the cell's model.
        /// </summary>
        private void CellClick(object sender, EventArgs e)
        {
            var selectedPublication = sender as PublicationGridCellView;
            if(selectedPublication != null)
                PublicationSelected?.Invoke(this, selectedPublication.Publication);
        }

        private void CellRemovePublicationSelected(object sender, EventArgs e)
        {
            var selectedPublication = sender as PublicationGridCellView;
            if (selectedPublication != null)
                _publicationMaintenanceService.RemovePublicationWithQuestion(selectedPublication.Publication.PublicationKey);
        }

        private List<PublicationGridCellView> GetCells()
        {
            var cells = new List<PublicationGridCellView>();
            if (ChildCount > 0)
            {
                // Children are collected from last to first, and children that are not cells are
                // ignored. When there are none, an empty list is returned, never null.
                for (var i = ChildCount - 1; i >= 0; i--)
                {
                    if (GetChildAt(i) is PublicationGridCellView cell)
                        cells.Add(cell);
                }
            }

            return cells;
        }

        private int GetToolBarHeight()
        {
            // Reads the theme's actionBarSize attribute in pixels, and falls back to 0 when it is
            // not set.
            var styledAttributes = Context.Theme.ObtainStyledAttributes(new[]
            {
                Resource.Attribute.actionBarSize
            });

            var toolbarHeight = 0;
            using (styledAttributes)
            {
                toolbarHeight = styledAttributes.GetDimensionPixelSize(0, 0);
                styledAttributes.Recycle();
            }

            return toolbarHeight;
        }

        protected override void Dispose(bool disposing)
        {
            // The flag limits the unsubscribes to one pass even if Dispose runs again, while base
            // disposal is still called every time.
            if (!_disposed)
            {
                PubSub.PubSubExtensions.Unsubscribe<PublicationsRemovedEvent>(this, OnPublicationsRemoved);
                PubSub.PubSubExtensions.Unsubscribe<PublicationRemovedEvent>(this, OnPublicationRemoved);
                PubSub.PubSubExtensions.Unsubscribe<PublicationDownloadProgressEvent>(this, PublicationDownloadProgressChanged);
                PubSub.PubSubExtensions.Unsubscribe<PublicationDownloadErrorEvent>(this, PublicationDownloadError);
                PubSub.PubSubExtensions.Unsubscribe<StartStopProgressEvent>(this, StartStropProgress);

                _disposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
