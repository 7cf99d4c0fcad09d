/*
 * Shows the publication archive as a vertical list of category views, one per category, each keyed
 * by the category name stored in its Tag. InsertArchiveData reconciles the existing children with
 * new data through the dispatcher. It removes categories that are gone, refreshes the ones that
 * remain and appends new ones. Selections from category views are passed on through
 * PublicationSelected. Removal requests go to the maintenance service by publication key.
 * Detaching from the window clears and drops the content layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using Dispatcher = OBDEZA.MobileApps.PaperApp.Droid.Helpers.Dispatcher;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class ArchiveView : FrameLayout
    {
        public event EventHandler<PublicationViewModel> PublicationSelected;

        private readonly IPublicationMaintenanceService _publicationMaintenanceService;

        private LinearLayout _content;

        public ArchiveView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _publicationMaintenanceService = Bootstrap.App.Container.Resolve<IPublicationMaintenanceService>();

            var view = Inflate(context, Resource.Layout.ArchiveView, this);
            view.SetBackgroundColor(Color.Transparent);

            _content = view.FindViewById<LinearLayout>(Resource.Id.content);
        }

        /// <summary>
        /// After this _content is null, so ClearData does nothing from then on.
        /// </summary>
        protected override void OnDetachedFromWindow()
        {
            ClearData();
            _content?.Dispose();
            _content = null;

            base.OnDetachedFromWindow();
        }

        public void ClearData()
        {
            _content?.RemoveAllViews();
        }

        /// <summary>
        /// Silently ignores calls without a context or data, or without categories.
        /// </summary>
        public void InsertArchiveData(PublicationArchiveViewModel data)
        {
            if (Context == null || data == null)
            {
                return;
            }
            
            if (data.Categories == null)
            {
                return;
            }
            
            Dispatcher.Current.Invoke(() =>
            {
                List<ArchiveCategoryView> archiveCategories = new List<ArchiveCategoryView>();
                
                //The first time through is always add
                if (_content.ChildCount > 0)
                {
                    //Remove existing publications tags in content if they are not used
                    for (int i = _content.ChildCount - 1; i >= 0; i--)
                    {
                        // Walks backwards because RemoveViewAt shifts later children down: with
                        // children at 0..2, removing index 2 and then 1 leaves index 0 where it
                        // was. Children that are not category views are skipped and kept.
                        if (!(_content.GetChildAt(i) is ArchiveCategoryView archive))
                            continue;

                        // A category view survives when any new category has the same name as its
                        // Tag. Kept views are collected here for reuse below.
                        if (data.Categories.Any(x => x.Name == archive.Tag.ToString()))
                        {
                            archiveCategories.Add(archive);
                        }
                        else
                        {
                            archive.PublicationSelected -= ArchiveCategoryViewPublicationSelected;
                            archive.RemovePublication -= ArchiveCategoryViewRemovePublication;
                            _content.RemoveViewAt(i);
                        }
                    }
                }
                
                //Go through each category to add or update it in the content
                for (var i = 0; i <= data.Categories.Count - 1; i++)
                {
                    PublicationCategoryViewModel cat = data.Categories[i];

                    List<PublicationViewModel> pubs = data.GetPublicationsByName(cat.Name);

                    var add = false;

                    // Only the surviving views are searched, so a category whose view was removed
                    // above gets a fresh one.
                    ArchiveCategoryView archive = archiveCategories.FirstOrDefault(x => x.Tag.ToString() == cat.Name);

                    if (archive == null)
                    {
                        // New category views are wired to both handlers and tagged with the name
                        // that later passes match on.
                        archive = new ArchiveCategoryView(Context, cat);
                        archive.PublicationSelected += ArchiveCategoryViewPublicationSelected;
                        archive.RemovePublication += ArchiveCategoryViewRemovePublication;
                        archive.Tag = cat.Name;
                        archive.InsertData(pubs);
                        add = true;
                    }
                    else
                    {
                        UpdatePubsForCategory(archive, pubs);
                    }

                    // Layout parameters are reset on every pass, for reused views as well as new
                    // ones.
                    archive.LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);

                    if (add)
                    {
                        // New categories go after the existing children, so kept categories stay
                        // in place and new ones appear at the end.
                        _content.AddView(archive);
                    }
                }
            });
        }

        private async void ArchiveCategoryViewRemovePublication(object sender, PublicationViewModel e)
        {
            await _publicationMaintenanceService.RemovePublicationWithQuestion(e.PublicationKey);
        }

        private void ArchiveCategoryViewPublicationSelected(object sender, PublicationViewModel e)
        {
            PublicationSelected?.Invoke(this, e);
        }

        private void UpdatePubsForCategory(ArchiveCategoryView archive, List<PublicationViewModel> pubs)
        {
            // Decides whether the category view must be refilled. A view that has no list yet is
            // filled directly.
            List<PublicationViewModel> originalPubs = archive.GetPublications();

            if (originalPubs == null && pubs != null)
            {
                archive.InsertData(pubs);
                return;
            }

            var insert = false;

            //Compare new list with original list
            if (originalPubs.Count >= pubs.Count)
            {
                // Compares keys position by position over the new list. A refill happens when the
                // new list is longer or any key at the same index differs. For example, current
                // keys A,B,C and new keys A,D differ at index 1, so the view is refilled.
                if (pubs
                    .Where((t, c) => t.PublicationKey != originalPubs[c].PublicationKey)
                    .Any())
                {
                    insert = true;
                }
            }
            else
            {
                insert = true;
            }

            if (insert)
            {
                archive.InsertData(pubs);
            }
        }
    }
}
