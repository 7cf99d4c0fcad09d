/*
 * Describes a failed publication download: the publication key, whether the user started it, an
 * optimized flag and the caught exception. ExceptionType turns the stored exception into a
 * DownloadExceptionType by its exact runtime type. Neither constructor sets OptimizedDownload, so
 * it stays false unless assigned afterwards.
 */
using OBDEZA.MobileApps.Data.Repository.Exceptions;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Exceptions;
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class PublicationDownloadErrorEvent : EventArgs
    {
        public string PublicationKey { get; private set; }
        public bool UserinitiatedDownload { get; set; }
        public bool OptimizedDownload { get; set; }
        public Exception PublicationDownloadException { get; private set; }
        /// <summary>
        /// The match is on the exact type, so an exception derived from any of these types gives
        /// None. A null exception also gives None, because the null-conditional GetType yields null
        /// and no comparison matches.
        /// </summary>
        public DownloadExceptionType ExceptionType
        {
            get
            {
                if (PublicationDownloadException?.GetType() == typeof(ApiNotFoundException))
                {
                    return DownloadExceptionType.ApiNotFound;
                }
                if (PublicationDownloadException?.GetType() == typeof(DatabaseException))
                {
                    return DownloadExceptionType.Database;
                }
                if (PublicationDownloadException?.GetType() == typeof(LogException))
                {
                    return DownloadExceptionType.Log;
                }
                if (PublicationDownloadException?.GetType() == typeof(Exception))
                {
                    return DownloadExceptionType.Exception;
                }

                return DownloadExceptionType.None;
            }
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so the key and flag are set before the
        /// exception is stored.
        /// </summary>
        public PublicationDownloadErrorEvent(string publicationKey, bool userinitiateddownload, Exception exception) : this(publicationKey, userinitiateddownload)
        {
            PublicationDownloadException = exception;
        }

        /// <summary>
        /// Leaves the exception null, so ExceptionType reports None for events built this way.
        /// </summary>
        public PublicationDownloadErrorEvent(string publicationKey, bool userinitiateddownload)
        {
            PublicationKey = publicationKey;
            UserinitiatedDownload = userinitiateddownload;
        }
    }
}
