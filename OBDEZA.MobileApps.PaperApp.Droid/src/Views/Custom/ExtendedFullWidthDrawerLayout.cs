/*
 * Turns the drawer's open and close callbacks into plain .NET events. The constructor registers
 * the layout as its own drawer listener, so DrawerWasOpened and DrawerWasClosed fire for any
 * drawer it hosts. Slide and state-change callbacks are received but ignored.
 */
using System;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using OBDEZA.MobileApps.Components.Android.Views;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public sealed class ExtendedFullWidthDrawerLayout : FullWidthDrawerLayout, DrawerLayout.IDrawerListener
    {
        public event EventHandler DrawerWasOpened;
        public event EventHandler DrawerWasClosed;

        public ExtendedFullWidthDrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // Registering here means callers never have to add a listener for the events to work.
            AddDrawerListener(this);
        }

        public void OnDrawerClosed(View drawerView)
        {
            DrawerWasClosed?.Invoke(this, EventArgs.Empty);
        }

        public void OnDrawerOpened(View drawerView)
        {
            DrawerWasOpened?.Invoke(this, EventArgs.Empty);
        }

        public void OnDrawerSlide(View drawerView, float slideOffset)
        {
        }

        public void OnDrawerStateChanged(int newState)
        {
        }
    }
}
