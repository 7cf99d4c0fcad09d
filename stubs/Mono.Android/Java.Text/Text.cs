// Stand-in for Java's java.text API as Xamarin binds it: SimpleDateFormat over .NET date formatting
// for the common pattern letters (yyyy, MM, dd, HH, mm, ss).
using System;
using System.Globalization;

namespace Java.Text
{
    public class SimpleDateFormat : Java.Lang.Object
    {
        private readonly string _pattern;

        public SimpleDateFormat(string pattern) { _pattern = pattern; }

        public SimpleDateFormat(string pattern, Java.Util.Locale locale) { _pattern = pattern; }

        /// <summary>Formats milliseconds since the epoch (local time).</summary>
        public string Format(long millis)
            => DateTimeOffset.FromUnixTimeMilliseconds(millis).ToLocalTime().ToString(_pattern.Replace("'", "\""), CultureInfo.InvariantCulture);
    }
}
