using System.Collections.Generic;
using System.Globalization;

namespace OBDEZA.MobileApps.PaperApp.Utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// The whole numbers in a comma-separated list such as "3,4, 5"; entries that are not whole
        /// numbers are skipped, and null or empty gives nothing.
        /// </summary>
        public static IEnumerable<int> SplitInts(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                yield break;

            foreach (var part in value.Split(','))
            {
                if (int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var number))
                    yield return number;
            }
        }
    }
}
