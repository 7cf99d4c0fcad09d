// Stand-in for the Plugin.CurrentActivity package: a process-wide holder of the activity the app
// last reported as current (the app sets it from its activity lifecycle callbacks).
using Android.App;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public class CurrentActivityImplementation : ICurrentActivity
    {
        private readonly object _gate = new object();
        private Activity _activity;

        public Activity Activity
        {
            get { lock (_gate) return _activity; }
            set { lock (_gate) _activity = value; }
        }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }
}
