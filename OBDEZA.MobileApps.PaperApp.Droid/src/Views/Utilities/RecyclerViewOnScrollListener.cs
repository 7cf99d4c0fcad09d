/*
 * Raises OnScrolledEvent when a scroll moves the list and the last visible item is within five
 * positions of the end.
 */
using System;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities
{
    public class RecyclerViewOnScrollListener:RecyclerView.OnScrollListener
    {
        public event EventHandler OnScrolledEvent;
        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);
            var layoutManager = recyclerView.GetLayoutManager();
            // Layout managers other than LinearLayoutManager give -1, which passes the check only
            // when the list holds at most four items. With 20 items, position 15 or later fires
            // the event, since 15 >= 20 - 5.
            var lastVisibleItemPosition = (layoutManager as LinearLayoutManager)?.FindLastVisibleItemPosition() ?? -1;

            // Zero-distance calls, such as those made after a layout change, are ignored.
            if (dx != 0 || dy != 0)
            {
                if (lastVisibleItemPosition >= layoutManager.ItemCount - 5)
                {
                    OnScrolledEvent?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
