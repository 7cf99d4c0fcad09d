using Android.Support.V7.Widget;
using Android.Views;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.ViewHolders
{
    /// <summary>
    /// The row at the end of an archive category that shows more covers are being loaded.
    /// </summary>
    public class CoverLoadMoreViewHolder : RecyclerView.ViewHolder
    {
        public CoverLoadMoreViewHolder(View itemView) : base(itemView)
        {
        }
    }
}
