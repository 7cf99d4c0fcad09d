/*
 * Measures the time from construction to Dispose and then hands the stopped stopwatch to an
 * optional callback, which fits a using block.
 */
using System;
using System.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    public class StopwatchHelper : IDisposable
    {
        private readonly Stopwatch _stopwatch;
        private readonly Action<Stopwatch> _action;

        public StopwatchHelper(Action<Stopwatch> action = null)
        {
            // A null callback is replaced with an empty one, so Dispose needs no null check.
            _action = action ?? (s => { });// if null ==> noAction

            _stopwatch = new Stopwatch();
            _stopwatch.Start();
        }

        public void Dispose()
        {
            _stopwatch.Stop();
            // Runs after Stop, so Elapsed is fixed. Disposing twice calls the callback twice.
            _action(_stopwatch);
        }

        public Stopwatch Watch => _stopwatch;
    }
}
