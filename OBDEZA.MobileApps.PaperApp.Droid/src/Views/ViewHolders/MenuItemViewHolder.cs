/*
 * Holds one text row of a menu list and switches its look between the selected and unselected
 * states.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Support.V4.Content;
using Android.Graphics;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.ViewHolders
{
    public class MenuItemViewHolder : RecyclerView.ViewHolder
    {
        public TextView MenuItemTextView { get; set; }

        public MenuItemViewHolder(View itemView) : base(itemView)
        {
            MenuItemTextView = itemView.FindViewById<TextView>(Resource.Id.MenuItemTextView);
        }

        /// <summary>
        /// Selected rows use piHighlightedOrange in bold, and others use piMenuUnselectedItemTitle
        /// at normal weight. Both colors are looked up from the application context on each call. A
        /// null typeface gives the platform default font in the chosen style.
        /// </summary>
        public void SetSelected(bool selected)
        {
            if (selected)
            {
                MenuItemTextView.SetTextColor(new Color(ContextCompat.GetColor(Application.Context, Resource.Color.piHighlightedOrange)));
                MenuItemTextView.SetTypeface(null, TypefaceStyle.Bold);
            }
            else
            {
                MenuItemTextView.SetTextColor(new Color(ContextCompat.GetColor(Application.Context, Resource.Color.piMenuUnselectedItemTitle)));
                MenuItemTextView.SetTypeface(null, TypefaceStyle.Normal);
            }
        }
    }
}
