/*
 * Shows an empty-state placeholder with an image, a description and a reload button, and swaps
 * them for a progress bar while loading. Callers fill in the content with InitView and switch
 * between the two states with StartLoading and StopLoading. AttachHandlers and DetachHandlers are
 * used as a pair so that button clicks are forwarded through OnReloadClicked.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class EmptyStateView : FrameLayout
    {
        private ImageView _imageView;
        private TextView _descriptionTextView;
        private Button _reloadButton;
        private ProgressBar _progressBar;

        /// <summary>
        /// Set by the owner. Reload clicks are forwarded here with the button as sender, and
        /// nothing happens while it is null.
        /// </summary>
        public EventHandler OnReloadClicked { get; set; }

        public EmptyStateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // Inflating with this view as root attaches the empty_state layout as its children, so
            // the lookups below find the child views.
            var view = Inflate(context, Resource.Layout.empty_state, this);

            _imageView = view.FindViewById<ImageView>(Resource.Id.EmptyStateImageView);
            _descriptionTextView = view.FindViewById<TextView>(Resource.Id.EmptyStateDescription);
            _reloadButton = view.FindViewById<Button>(Resource.Id.EmptyStateButton);
            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
        }

        public void InitView(int imageResourceId, string descriptionText, string buttonText)
        {
            _imageView.SetImageResource(imageResourceId);

            _descriptionTextView.Text = descriptionText;
            _descriptionTextView.SetTextColor(Color.ParseColor("#919191"));

            _reloadButton.Text = buttonText;
            _reloadButton.SetTextColor(Color.White);
        }

        public void AttachHandlers()
        {
            // Subscribing twice without detaching in between would forward each click twice, so
            // every call should be paired with DetachHandlers.
            _reloadButton.Click += ReloadClicked;
        }

        public void DetachHandlers()
        {
            _reloadButton.Click -= ReloadClicked;
        }

        public void StartLoading()
        {
            _imageView.Visibility = ViewStates.Gone;
            _descriptionTextView.Visibility = ViewStates.Gone;
            _reloadButton.Visibility = ViewStates.Gone;
            _progressBar.Visibility = ViewStates.Visible;
        }

        public void StopLoading()
        {
            _imageView.Visibility = ViewStates.Visible;
            _descriptionTextView.Visibility = ViewStates.Visible;
            _reloadButton.Visibility = ViewStates.Visible;
            _progressBar.Visibility = ViewStates.Gone;
        }

        private void ReloadClicked(object sender, EventArgs e)
        {
            OnReloadClicked?.Invoke(sender, e);
        }

    }
}
