/*
 * Holds one snapshot of a publication's download progress: the page total, the progress count, a
 * rounded-up percentage, a completion flag and optional page content. PercentageComplete is
 * computed once in the constructor and cannot change later. IsComplete starts from that percentage
 * but stays settable.
 */
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class PublicationDownloadProgressEvent : EventArgs
    {
        public bool IsComplete { get; set; }
        public int Total { get; private set; }
        public int Progress { get; private set; }
        public string PublicationInfoUrl { get; private set; }
        public string PublicationKey { get; private set; }
        public bool UserinitiatedDownload { get; set; }
        public int PercentageComplete { get; }
        public bool OptimizedDownload { get; set; }
        public PublicationContentViewModel Content { get; private set; }

        public PublicationDownloadProgressEvent(int total, int progress, string publicationInfoUrl, string publicationKey, bool userinitiateddownload, bool optimizedDownload, PublicationContentViewModel content)
        {
            Total = total;
            Progress = progress;
            PublicationInfoUrl = publicationInfoUrl;
            PublicationKey = publicationKey;
            UserinitiatedDownload = userinitiateddownload;

            // Equal counts give 100, even when both are zero, a case CalculatePercentage alone
            // would report as 0.
            if (total == progress)
            {
                PercentageComplete = 100;
            }
            else
            {
                PercentageComplete = CalculatePercentage(total, progress);
            }

            // Rounding up can make this true before the last page: 299 of 300 gives 99.67, which
            // rounds up to 100. Progress above the total gives more than 100 and is also complete.
            IsComplete = PercentageComplete >= 100;

            Content = content;

            OptimizedDownload = optimizedDownload;
        }

        static int CalculatePercentage(int total, int progress)
        {
            // Guards the division. A zero total with nonzero progress, such as 0 and 3, reports 0.
            if (total == 0)
            {
                return 0;
            }
            // Uses decimal to avoid integer division. For example, 1 of 3 gives 33.33, which
            // rounds up to 34.
            return (int)Math.Ceiling(new decimal(100) * decimal.Divide(progress, total));
        }
    }
}
