/*
 * Holds disk usage figures in bytes and formats a byte count in 1000-based units with at most one
 * decimal.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class DiskSpaceViewModel
    {
        private static readonly string[] sizeSuffixes =
        { "B", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

        public long SizeAvailable { get; set; }
        public long SizeOfOtherApps { get; set; }
        public long SizeOfPublications { get; set; }
        public long SizeTotalDiskSpace { get; set; }
        public bool ShouldHideDeleteButton => SizeOfPublications <= 0;

        public string FormatDataSize(long size)
        {
            if (size == 0)
                return string.Format("{0}{1:0.#} {2}", null, 0, sizeSuffixes[0]);

            // The unit index is the whole part of log base 1000 of the absolute size, capped at
            // the last suffix; for example 1,500,000 gives 2.06, so '1.5 MB', and -2048 gives '-2
            // KB'.
            var absSize = Math.Abs((double) size);
            var fpPower = Math.Log(absSize, 1000);
            var intPower = (int) fpPower;
            var iUnit = intPower >= sizeSuffixes.Length ? sizeSuffixes.Length - 1 : intPower;
            var normSize = absSize / Math.Pow(1000, iUnit);

            return string.Format("{0}{1:0.#} {2}", size < 0 ? "-" : null, normSize, sizeSuffixes[iUnit]);
        }
    }
}
