using System;

namespace OBDEZA.MobileApps.Utilities.Diagnostics
{
    /// <summary>
    /// An error that has already been logged under an error code; catchers show its user message
    /// without logging it again.
    /// </summary>
    public class LogException : Exception
    {
        public LogException(LogMessage logMessage)
            : base($"[{logMessage.ErrorCode}] {logMessage.DeveloperMessage}", logMessage.Exception)
        {
            LogMessage = logMessage;
        }

        public LogMessage LogMessage { get; }
    }
}
