using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OBDEZA.MobileApps.Utilities.Diagnostics
{
    /// <summary>
    /// The app's central logger. Entries go to the sink set with SetLogger, or to the debug output
    /// when none is set. Error codes are turned into developer and user texts by the converters the
    /// app registers at start.
    /// </summary>
    public static class Logger
    {
        private static ILogger _logger;
        private static Func<string, string> _codeToDevMessage = code => code;
        private static Func<string, string> _codeToUserMessage = code => code;

        public static void SetLogger(ILogger logger) => _logger = logger;

        public static void SetCodeToDevMessageConverter(Func<string, string> converter) => _codeToDevMessage = converter ?? (code => code);

        public static void SetCodeToUserMessageConverter(Func<string, string> converter) => _codeToUserMessage = converter ?? (code => code);

        public static void Trace(string message, params object[] args) => Write(LogLevel.Trace, message, null, args);

        public static void Warning(string message, params object[] args) => Write(LogLevel.Warning, message, null, args);

        public static void Warning(Exception exception, string message = null, params object[] args) => Write(LogLevel.Warning, message, exception, args);

        public static void Error(string message, params object[] args) => Write(LogLevel.Error, message, null, args);

        public static void Error(Exception exception, string message = null, params object[] args) => Write(LogLevel.Error, message, exception, args);

        /// <summary>
        /// Logs an error under a code. An Exception as first argument is logged as the cause; the
        /// other arguments are logged as context.
        /// </summary>
        public static LogMessage ErrorWithErrorCode(string errorCode, params object[] args) => WriteWithCode(LogLevel.Error, errorCode, args);

        public static LogMessage WarningWithErrorCode(string errorCode, params object[] args) => WriteWithCode(LogLevel.Warning, errorCode, args);

        /// <summary>
        /// The text shown to the user, with the code added so support can trace the error.
        /// </summary>
        public static string CreateUserMessage(string text, string errorCode)
        {
            return string.IsNullOrEmpty(errorCode) ? text : $"{text} ({errorCode})";
        }

        private static LogMessage WriteWithCode(LogLevel level, string errorCode, object[] args)
        {
            args = args ?? new object[0];
            var exception = args.Length > 0 ? args[0] as Exception : null;
            var context = args.Length > 0 && (exception != null || args[0] == null) ? args.Skip(1).ToArray() : args;

            var logMessage = new LogMessage(errorCode, Convert(_codeToDevMessage, errorCode), Convert(_codeToUserMessage, errorCode), exception, context);
            Write(level, $"[{errorCode}] {logMessage.DeveloperMessage}", exception, context);
            return logMessage;
        }

        private static string Convert(Func<string, string> converter, string errorCode)
        {
            try
            {
                return converter(errorCode);
            }
            catch (Exception)
            {
                return errorCode;
            }
        }

        private static void Write(LogLevel level, string message, Exception exception, object[] args)
        {
            var properties = ToProperties(args);
            var sink = _logger;
            if (sink != null)
            {
                try
                {
                    sink.Log(level, message, exception, properties);
                }
                catch (Exception)
                {
                    // A failing sink must never break the caller.
                }
                return;
            }

            var details = properties.Count == 0 ? string.Empty : " " + string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
            System.Diagnostics.Debug.WriteLine($"{level}: {message}{details}{(exception == null ? string.Empty : " " + exception)}");
        }

        private static IDictionary<string, string> ToProperties(object[] args)
        {
            var properties = new Dictionary<string, string>();
            if (args == null)
            {
                return properties;
            }

            var index = 0;
            foreach (var arg in args)
            {
                if (arg is IDictionary dictionary)
                {
                    foreach (DictionaryEntry entry in dictionary)
                    {
                        properties[entry.Key.ToString()] = entry.Value?.ToString();
                    }
                }
                else
                {
                    properties["arg" + index] = arg?.ToString();
                }
                index++;
            }

            return properties;
        }
    }
}
