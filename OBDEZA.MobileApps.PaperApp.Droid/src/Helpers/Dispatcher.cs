/*
 * Runs actions on the Android main thread through a shared instance that is created lazily. If the
 * caller is already on the main thread the action is called directly; otherwise it is posted to
 * the main looper.
 */
using Android.OS;
using OBDEZA.MobileApps.Utilities.Helpers;
using System;

namespace OBDEZA.MobileApps.PaperApp.Droid.Helpers
{
    public class Dispatcher: IDispatchOnUIThread
    {
        /// <summary>
        /// With PublicationOnly, threads that race here may each build an instance, but only one is
        /// kept. That is harmless because the dispatcher holds no state.
        /// </summary>
        private static Lazy<IDispatchOnUIThread> Implementation = new Lazy<IDispatchOnUIThread>(() => CreateDispatcher(), System.Threading.LazyThreadSafetyMode.PublicationOnly);

        public static IDispatchOnUIThread Current
        {
            get { return Implementation.Value; }
        }

        static IDispatchOnUIThread CreateDispatcher()
        {
            return new Dispatcher();
        }

        /// <summary>
        /// Behaves the same as Invoke, so on the main thread the action runs to completion before
        /// this returns.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            Invoke(action);
        }

        public void Invoke(Action action)
        {
            // if already on the main thread, just call the action
            if (Java.Lang.Thread.CurrentThread() == global::Android.OS.Looper.MainLooper.Thread)
            {
                action();
            }
            else
            {
                using (var dispatchOnUiThread = new global::Android.OS.Handler(global::Android.OS.Looper.MainLooper))
                {
                    dispatchOnUiThread.Post(action);
                }
            }
        }
    }
}
