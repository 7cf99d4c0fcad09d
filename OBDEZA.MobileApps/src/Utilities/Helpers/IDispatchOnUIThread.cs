using System;

namespace OBDEZA.MobileApps.Utilities.Helpers
{
    /// <summary>
    /// Runs work on the platform's UI thread.
    /// </summary>
    public interface IDispatchOnUIThread
    {
        /// <summary>Queues the action on the UI thread and returns at once.</summary>
        void BeginInvoke(Action action);

        /// <summary>Runs the action on the UI thread: at once when already there, else queued.</summary>
        void Invoke(Action action);
    }
}
