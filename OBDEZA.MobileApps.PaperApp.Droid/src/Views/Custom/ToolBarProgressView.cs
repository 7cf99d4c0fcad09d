/*
 * Wraps a small progress bar and moves it to a new value, animated by default. SetProgress first
 * cancels any running animation, whose cancel handler jumps the bar to that animation's target. It
 * then either sets the value directly or starts an animator whose duration grows with the distance
 * to travel.
 */
using Android.Content;
using Android.Animation;
using Android.Util;
using Android.Widget;
using Android.Views;
using System;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class ToolBarProgressView : FrameLayout
    {
        private readonly ProgressBar _progress;
        private ObjectAnimator _animation;
        public ToolBarProgressView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var view = View.Inflate(context, Resource.Layout.ToolBarProgressSmallView, this);
            _progress = view.FindViewById<ProgressBar>(Resource.Id.ProgressBarView);
        }

        public void SetProgress(int progress, bool animated = true)
        {
            EndAnimation();
            if (animated)
            {
                // Allows 50 ms per unit of progress, kept between 300 and 1500 ms. For example, 10
                // to 14 gives 200, raised to 300; 10 to 30 gives 1000; and 0 to 100 gives 5000,
                // capped at 1500.
                var time = Math.Abs(progress - _progress.Progress) * 50;
                if(time < 300)
                {
                    time = 300;
                }
                else if(time > 1500)
                {
                    time = 1500;
                }
                SetProgressAnimated(progress, time);
            }
            else
            {
                _progress.Progress = progress;
            }
        }

        private void EndAnimation()
        {
            if(_animation != null && _animation.IsRunning)
            {
                _animation.Cancel();
            }
        }

        private void SetProgressAnimated(int newProgress, int time)
        {
            _animation = ObjectAnimator.OfInt(_progress, "progress", _progress.Progress, newProgress);
            _animation.SetDuration(time);
            // A cancelled animation jumps to its target, so a new SetProgress call starts from the
            // previous target value.
            _animation.AnimationCancel += (object s, EventArgs e) => { _progress.Progress = newProgress; };
            _animation.Start();
        }
    }
}
