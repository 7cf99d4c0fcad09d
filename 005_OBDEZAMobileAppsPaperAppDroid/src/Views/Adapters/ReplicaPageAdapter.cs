using System.Collections.Generic;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Object = Java.Lang.Object;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters
{
    /// <summary>
    /// One stored page image of a replica edition per page of the pager.
    /// </summary>
    public class ReplicaPageAdapter : PagerAdapter
    {
        private readonly IReadOnlyList<string> _pageFiles;

        public ReplicaPageAdapter(IReadOnlyList<string> pageFiles)
        {
            _pageFiles = pageFiles;
        }

        public override int Count => _pageFiles.Count;

        public override Object InstantiateItem(ViewGroup container, int position)
        {
            var page = LayoutInflater.From(container.Context).Inflate(Resource.Layout.ReplicaPage, container, false);
            var image = page.FindViewById<ImageView>(Resource.Id.ReplicaPage_Image);
            image.SetImageURI(Android.Net.Uri.Parse("file://" + _pageFiles[position]));
            image.ContentDescription = (position + 1).ToString();
            container.AddView(page);
            return page;
        }

        public override void DestroyItem(ViewGroup container, int position, Object view)
        {
            container.RemoveView((View)view);
        }

        public override bool IsViewFromObject(View view, Object @object)
        {
            return view == @object;
        }
    }
}
