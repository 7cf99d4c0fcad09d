// Stands in for the reader SDK's reader fragment (com.lorrevio.readersdk.fragments.Fragment_ReaderContainer):
// the Java members the app reaches through the bound class (loadEdition; its listener fields are
// plain fields) and the fragment's view, a pager of the edition's pages as EditionStore keeps them,
// one page per swipe, that tells the page-change listener which page is shown.
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace ReaderSdk
{
    [JavaClass(Name)]
    internal static class ReaderContainerClass
    {
        public const string Name = "com/lorrevio/readersdk/fragments/Fragment_ReaderContainer";
        private const string PagerField = "readerPager";

        [JavaMember("loadEdition.(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V")]
        private static void LoadEdition(JavaInstance self, JavaInstance edition)
        {
            self["mSelectedEdition"] = edition;
            if (self[PagerField] is ViewPager pager) Show(self, pager);
        }

        [JavaMember("onCreateView.(Landroid/view/LayoutInflater;Landroid/view/ViewGroup;Landroid/os/Bundle;)Landroid/view/View;")]
        private static View OnCreateView(JavaInstance self, LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var pager = new ViewPager(inflater.Context);
            pager.PageSelected += (sender, e) => PageChanged(self, e.Position);
            self[PagerField] = pager;
            if (self["mSelectedEdition"] != null) Show(self, pager);
            return pager;
        }

        private static void Show(JavaInstance self, ViewPager pager)
        {
            var edition = (JavaInstance) self["mSelectedEdition"];
            pager.Adapter = new PageAdapter(EditionStore.Pages(EditionStubClass.EditionGuid(edition)));
            PageChanged(self, 0);
        }

        private static void PageChanged(JavaInstance self, int position)
        {
            var listener = self["mPageChangeListener"];
            if (listener != null)
                JavaClasses.CallMethod(listener, "pageChangedTo", "(ILcom/lorrevio/readersdk/components/objects/ReaderAdvert;)V", position, null);
        }

        private sealed class PageAdapter : PagerAdapter
        {
            private readonly List<string> _pages;

            public PageAdapter(List<string> pages) { _pages = pages; }

            public override int Count => _pages.Count;

            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                var image = new ImageView(container.Context);
                image.SetImageURI(Android.Net.Uri.Parse("file://" + _pages[position]));
                container.AddView(image);
                return image;
            }

            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object view) => container.RemoveView((View) view);

            public override bool IsViewFromObject(View view, Java.Lang.Object @object) => view == @object;
        }
    }
}
