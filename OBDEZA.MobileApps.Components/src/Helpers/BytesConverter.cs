namespace OBDEZA.MobileApps.Components.Helpers
{
    public static class BytesConverter
    {
        private const double BytesPerMegabyte = 1024d * 1024d;

        /// <summary>
        /// Bytes as (binary) megabytes, e.g. 1 572 864 gives 1.5.
        /// </summary>
        public static double ConvertBytesToMB(long bytes)
        {
            return bytes / BytesPerMegabyte;
        }
    }
}
