/*
 * Adapts a Java TimerTask to a .NET event: each time the timer runs the task, Triggered is raised
 * on the timer's thread.
 */
using System;
using Android.Runtime;
using Java.Util;
using TimerTask = Java.Util.TimerTask;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities
{
    public class ExtendedTimerTask: TimerTask
    {
        public event EventHandler Triggered;

        public override void Run()
        {
            Triggered?.Invoke(this, EventArgs.Empty);
        }
    }
}
