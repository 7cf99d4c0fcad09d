using Android.Content;
using Android.Util;
using Android.Views;
using Android.Webkit;

namespace OBDEZA.MobileApps.Components.Android.Views
{
    /// <summary>
    /// A web view that can block the user's input (while the app finishes a sign-in, for example)
    /// and that tears itself down completely when its screen goes away.
    /// </summary>
    public class ExtendedWebView : WebView
    {
        public ExtendedWebView(Context context) : base(context)
        {
        }

        public ExtendedWebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        private bool _interactionEnabled = true;

        /// <summary>
        /// False makes the page ignore touches; the page itself keeps running.
        /// </summary>
        public bool InteractionEnabled
        {
            get => _interactionEnabled;
            set
            {
                _interactionEnabled = value;
                Enabled = value;
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return _interactionEnabled && base.OnTouchEvent(e);
        }

        /// <summary>
        /// Stops loading, drops the client, history and cache, and destroys the view. The view can't
        /// be used afterwards.
        /// </summary>
        public void DestroyAndClean()
        {
            StopLoading();
            SetWebViewClient(null);
            ClearHistory();
            ClearCache(true);
            RemoveAllViews();
            Destroy();
        }
    }
}
