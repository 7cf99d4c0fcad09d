/*
 * Raises Tick repeatedly on a thread-pool task, waiting the given delay before each tick. Start is
 * ignored while a loop is running. Stop only sets a flag that is checked after the current delay,
 * so no further tick is raised.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    public class Timer
    {
        bool _stop;
        bool _busy;

        public event EventHandler Tick;

        public void Start(int miliseconds)
        {
            // The busy flag stays set until the loop exits, so calling Start soon after Stop,
            // before the pending delay ends, is ignored.
            if (!_busy)
            {
                _busy = true;
                _stop = false;

                Task.Run(async () =>
                {
                    do
                    {
                        await Task.Delay(miliseconds);

                        if (!_stop)
                        {
                            // Raised on a background thread, not on the thread that called Start.
                            Tick?.Invoke(this, EventArgs.Empty);
                        }
                    }

                    while (!_stop);

                    _busy = false;
                });
            }
        }

        public void Stop()
        {
            _stop = true;
        }
    }

}
