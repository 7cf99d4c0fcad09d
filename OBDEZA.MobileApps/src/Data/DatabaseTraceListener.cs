/*
 * Forwards each received message to the trace log with an "SQL : " prefix.
 */
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Data
{
    public class DatabaseTraceListener
    {
        public void Receive(string message)
        {
            Logger.Trace("SQL : " + message);
        }
    }
}
