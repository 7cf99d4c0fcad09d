using System;

namespace OBDEZA.MobileApps.Utilities.Diagnostics
{
    /// <summary>
    /// What Logger.ErrorWithErrorCode and WarningWithErrorCode wrote: the code, the developer text
    /// and the text meant for the user.
    /// </summary>
    public class LogMessage
    {
        public LogMessage(string errorCode, string developerMessage, string userMessage, Exception exception, object[] arguments)
        {
            ErrorCode = errorCode;
            DeveloperMessage = developerMessage;
            UserMessage = userMessage;
            Exception = exception;
            Arguments = arguments ?? new object[0];
        }

        public string ErrorCode { get; }
        public string DeveloperMessage { get; }
        public string UserMessage { get; }
        public Exception Exception { get; }
        public object[] Arguments { get; }

        public LogException ToLogException() => new LogException(this);
    }
}
