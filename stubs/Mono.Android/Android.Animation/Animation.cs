// Stand-in for Android's android.animation API: ObjectAnimator/ValueAnimator step the target's
// property on the main thread over the duration (a few frames), with the usual events.
using System;
using System.Reflection;
using AndroidStandIn;

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public event EventHandler AnimationCancel;
        public event EventHandler AnimationRepeat;

        public abstract bool IsRunning { get; }
        public virtual bool IsStarted => IsRunning;
        public virtual void Start() { }
        public virtual void Cancel() { }
        public virtual void End() { }
        public abstract long Duration { get; }

        protected void RaiseStart() => AnimationStart?.Invoke(this, EventArgs.Empty);
        protected void RaiseEnd() => AnimationEnd?.Invoke(this, EventArgs.Empty);
        protected void RaiseCancel() => AnimationCancel?.Invoke(this, EventArgs.Empty);
        protected void RaiseRepeat() => AnimationRepeat?.Invoke(this, EventArgs.Empty);
    }

    public class ValueAnimator : Animator
    {
        private const int FrameMillis = 50;
        private long _duration = 300;
        private int _run;
        private bool _running;
        protected int[] IntValues;
        protected float[] FloatValues;

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation) { Animation = animation; }
            public ValueAnimator Animation { get; }
        }

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { IntValues = values };

        public static ValueAnimator OfFloat(params float[] values) => new ValueAnimator { FloatValues = values };

        public override long Duration => _duration;
        /// <summary>
        /// Stored but never read here, so the animation runs once; Android repeats it this many
        /// more times and raises AnimationRepeat between runs.
        /// </summary>
        public int RepeatCount { get; set; }
        public override bool IsRunning => _running;
        public Java.Lang.Object AnimatedValue { get; private set; }
        internal object CurrentValue { get; private set; }
        public float AnimatedFraction { get; private set; }

        public virtual ValueAnimator SetDuration(long duration)
        {
            // Negative durations become 0 here, whereas Android throws IllegalArgumentException
            // for them.
            _duration = Math.Max(0, duration);
            return this;
        }

        public void SetIntValues(params int[] values) { IntValues = values; FloatValues = null; }
        public void SetFloatValues(params float[] values) { FloatValues = values; IntValues = null; }
        /// <summary>
        /// The interpolator is ignored, so values move linearly; Android's default for
        /// ValueAnimator eases in and out.
        /// </summary>
        public void SetInterpolator(Java.Lang.Object interpolator) { }

        public override void Start()
        {
            if (_running) Cancel();
            var run = ++_run;
            _running = true;
            RaiseStart();
            Frame(run, 0);
        }

        private void Frame(int run, long elapsed)
        {
            if (run != _run || !_running) return;
            var fraction = _duration == 0 ? 1f : Math.Min(1f, (float)elapsed / _duration);
            Apply(fraction);
            if (fraction >= 1f)
            {
                _running = false;
                RaiseEnd();
                return;
            }
            // Frames advance by a fixed 50 ms of elapsed time per post here, rather than being
            // timed by the display's frame clock as on Android.
            UiThread.PostDelayed(() => Frame(run, elapsed + FrameMillis), FrameMillis);
        }

        private void Apply(float fraction)
        {
            AnimatedFraction = fraction;
            if (IntValues != null && IntValues.Length > 0)
            {
                var v = Interpolate(IntValues, fraction);
                CurrentValue = v;
                // AnimatedValue holds the number as a Java.Lang.String in this stub, while Android
                // gives a boxed Integer or Float.
                AnimatedValue = new Java.Lang.String(v.ToString());
            }
            else if (FloatValues != null && FloatValues.Length > 0)
            {
                var v = Interpolate(FloatValues, fraction);
                CurrentValue = v;
                AnimatedValue = new Java.Lang.String(v.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            OnValue(CurrentValue);
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
        }

        internal virtual void OnValue(object value) { }

        private static int Interpolate(int[] values, float f)
        {
            if (values.Length == 1) return values[0];
            var pos = f * (values.Length - 1);
            var i = Math.Min(values.Length - 2, (int)pos);
            return (int)Math.Round(values[i] + (values[i + 1] - values[i]) * (pos - i));
        }

        private static float Interpolate(float[] values, float f)
        {
            if (values.Length == 1) return values[0];
            var pos = f * (values.Length - 1);
            var i = Math.Min(values.Length - 2, (int)pos);
            return values[i] + (values[i + 1] - values[i]) * (pos - i);
        }

        public override void Cancel()
        {
            if (!_running) return;
            _running = false;
            _run++;
            RaiseCancel();
            RaiseEnd();
        }

        public override void End()
        {
            if (!_running) return;
            _run++;
            Apply(1f);
            _running = false;
            RaiseEnd();
        }
    }

    public sealed class ObjectAnimator : ValueAnimator
    {
        private Java.Lang.Object _target;
        private string _property;

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values)
            => new ObjectAnimator { _target = target, _property = propertyName, IntValues = values };

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
            => new ObjectAnimator { _target = target, _property = propertyName, FloatValues = values };

        public new ObjectAnimator SetDuration(long duration)
        {
            base.SetDuration(duration);
            return this;
        }

        public Java.Lang.Object Target
        {
            get => _target;
            set => _target = value;
        }

        public string PropertyName
        {
            get => _property;
            set => _property = value;
        }

        /// <summary>Sets the target's property ("progress" → Progress or SetProgress(int)).</summary>
        internal override void OnValue(object value)
        {
            if (_target == null || _property == null || value == null) return;
            var name = char.ToUpperInvariant(_property[0]) + _property.Substring(1);
            var type = _target.GetType();
            var prop = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
            if (prop != null && prop.CanWrite)
            {
                prop.SetValue(_target, Convert.ChangeType(value, prop.PropertyType));
                return;
            }
            var setter = type.GetMethod("Set" + name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase, null, new[] { value.GetType() }, null);
            setter?.Invoke(_target, new[] { value });
        }
    }
}
