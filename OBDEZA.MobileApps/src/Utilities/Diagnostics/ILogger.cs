using System;
using System.Collections.Generic;

namespace OBDEZA.MobileApps.Utilities.Diagnostics
{
    /// <summary>
    /// A sink for the static Logger (crash and analytics reporting on the device). Set it with
    /// Logger.SetLogger.
    /// </summary>
    public interface ILogger
    {
        void Log(LogLevel level, string message, Exception exception, IDictionary<string, string> properties);
    }
}
