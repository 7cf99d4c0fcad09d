using System;
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using AndroidLog = Android.Util.Log;

namespace OBDEZA.MobileApps.Components.Android.Diagnostics
{
    /// <summary>
    /// The app's log sink. The crash and analytics service it is named after is not part of this
    /// build, so every entry goes to the platform log under one tag, with its properties and
    /// exception appended.
    /// </summary>
    public class AppCenterLogger : ILogger
    {
        public const string Tag = "PaperApp";

        public void Log(LogLevel level, string message, Exception exception, IDictionary<string, string> properties)
        {
            var text = Format(message, exception, properties);
            switch (level)
            {
                case LogLevel.Error:
                    AndroidLog.Error(Tag, text);
                    break;
                case LogLevel.Warning:
                    AndroidLog.Warn(Tag, text);
                    break;
                default:
                    AndroidLog.Debug(Tag, text);
                    break;
            }
        }

        private static string Format(string message, Exception exception, IDictionary<string, string> properties)
        {
            var text = message ?? exception?.Message ?? string.Empty;
            if (properties != null && properties.Count > 0)
            {
                text += " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}";
            }
            if (exception != null)
            {
                text += Environment.NewLine + exception;
            }
            return text;
        }
    }
}
