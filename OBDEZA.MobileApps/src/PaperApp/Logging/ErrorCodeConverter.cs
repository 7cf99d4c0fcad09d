/*
 * Turns an error code string into a developer message or a user-facing message. Both public
 * methods first classify the code by its first character through GetErrorTypeForErrorCode and then
 * branch on that category. Developer text comes from one switch per category. User text comes from
 * a short list of per-code overrides, falling back to one DisplayValues string per category.
 * Unknown codes and categories return fixed placeholder strings. The one exception is that
 * classifying needs at least one character.
 */
using OBDEZA.MobileApps.PaperApp.Resources;

namespace OBDEZA.MobileApps.PaperApp.Logging
{
    public static class ErrorCodeConverter
    {
        /// <summary>
        /// For example, "D33" is classified as Download and returns the timeout text. "G99" reaches
        /// the General switch but hits its default. "X01" has no category and returns the
        /// placeholder here.
        /// </summary>
        public static string GetDeveloperErrorMessage(string errorCode)
        {
            var errorType = GetErrorTypeForErrorCode(errorCode);

            switch (errorType)
            {
                case ErrorType.General:
                    return GetGeneralDevMessage(errorCode);
                case ErrorType.Account:
                    return GetAccountDevMessage(errorCode);
                case ErrorType.Download:
                    return GetDownloadDevMessage(errorCode);
                case ErrorType.Optimized:
                    return GetOptimizedDevMessage(errorCode);
                case ErrorType.Replica:
                    return GetReplicaDevMessage(errorCode);
                default:
                    return "no developer message to show";
            }
        }

        /// <summary>
        /// Resolves user text in two steps: a per-code override if one exists, otherwise a generic
        /// message for the category.
        /// </summary>
        public static string GetUserErrorMessage(string errorCode)
        {
            var errorType = GetErrorTypeForErrorCode(errorCode);

            // Overrides take priority over the category default. For example, "D36" returns the
            // local data error, while "D06" falls through to the download technical-issue text.
            var customMessage = GetCustomUserCustomErrorMessage(errorType, errorCode);
            if(!string.IsNullOrEmpty(customMessage))
            {
                return customMessage;
            }

            switch (errorType)
            {
                case ErrorType.General:
                    return DisplayValues.General_Error;
                case ErrorType.Download:
                    return DisplayValues.Download_TechnicalIssue;
                // Every account code without an override, such as the cancellation code "A65" or
                // the Android code "A81", gets the authentication error text.
                case ErrorType.Account:
                    return DisplayValues.Account_AuthenticationError;
                case ErrorType.Optimized:
                // The O and R categories share one message.
                case ErrorType.Replica:
                    return DisplayValues.Column_DisplayError;
                // Codes with an unrecognised first character end up here.
                default:
                    return "unknown message";
            }
        }

        /// <summary>
        /// Returns an empty string when no override applies, which the caller reads as "use the
        /// category default". Only Account and Download codes have overrides.
        /// </summary>
        private static string GetCustomUserCustomErrorMessage(string errorType, string errorCode)
        {
            if(errorType == ErrorType.Account && errorCode != null)
            {
                // A02, A60, A62 and A63 have overrides, and A60 and A63 share the paywall purchase
                // error.
                switch (errorCode)
                {
                    case ErrorCode.Account_LoginTechnicalIssue:
                        return DisplayValues.Account_LoginTechnicalIssue;
                    case ErrorCode.Account_InAppPurchases_PurchaseFailed:
                    case ErrorCode.Account_InAppPurchases_UnknownPurchaseError:
                        return DisplayValues.Account_Paywall_PurchaseError;
                    case ErrorCode.Account_InAppPurchases_NotConnectedToStore:
                        return DisplayValues.Account_Paywall_NotConnected;

                }
            }

            if (errorType == ErrorType.Download && errorCode != null)
            {
                // D08 and D36 share the local data error, and D66 has its own message.
                switch(errorCode)
                {
                    case ErrorCode.Download_DatabaseException:
                    case ErrorCode.Download_Optimized_IndexFileNotFound:
                        return DisplayValues.Download_LocalDataError;

                    case ErrorCode.Download_Replica_PageSuitePubGuidIsNullOrEmpty:
                        return DisplayValues.Download_DownloadReplicaNotPossible;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Developer messages for every D code, including the Optimized, Replica and Maintenance
        /// groups, since they all share the D prefix.
        /// </summary>
        private static string GetDownloadDevMessage(string errorCode)
        {
            switch (errorCode)
            {
                case ErrorCode.Download_Unknown: return "unknown download error";
                case ErrorCode.Download_PublicationCodeIsNull: return "publication URL cannot be null or empty";
                case ErrorCode.Download_TrackDownloadStartFailed: return "tracking download start failed";
                case ErrorCode.Download_TrackDownloadEndFailed: return "tracking download end failed";
                case ErrorCode.Download_UnzippingFileFailed: return "unzipping failed";
                case ErrorCode.Download_WriteToFileFailed: return "write to file failed";
                case ErrorCode.Download_FileDownloadFailed: return "file download failed";
                case ErrorCode.Download_FileNameNotAvailable: return "filename is null or empty";
                case ErrorCode.Download_DatabaseException: return "database: sqlite exception";
                case ErrorCode.Download_Optimized_GetInfoFromApiFailed: return "get optimized info from api failed";
                case ErrorCode.Download_Optimized_WebreaderNotFoundOnApi: return "webreader not found on API";
                case ErrorCode.Download_Optimized_PageDownloadFailed: return "unable to download content page";
                case ErrorCode.Download_Optimized_PageDownloadTimeout: return "unable to download content page because of timeout webrequest";
                case ErrorCode.Download_Optimized_PageAssetDownloadFailed: return "error during download of page asset";
                case ErrorCode.Download_Optimized_IndexFileNotFound: return "optimized index file not found";
                case ErrorCode.Download_Optimized_NotPagesFoundOnApi: return "no pages found on API";
                case ErrorCode.Download_Optimized_PageImageDownloadFailed: return "error during download of page image";
                case ErrorCode.Download_Replica_GetInfoFromApiFailed: return "get replica info from api failed";
                case ErrorCode.Download_Replica_ReplicaIdIsNull: return "replica id cannot be null or empty";
                case ErrorCode.Download_Replica_PageSuiteDownloadFailed: return "replica pagesuite download failed";
                case ErrorCode.Download_Replica_GetAdsFromApiFailed: return "get replica ads from api failed";
                case ErrorCode.Download_Replica_AdheseIdIsNull: return "adhese is is null or empty";
                case ErrorCode.Download_Replica_AdheseImageDownloadFailed: return "adhese image download failed";
                case ErrorCode.Download_Replica_PageSuitePubGuidIsNullOrEmpty: return "PageSuitPubGuid is null or empty";
                case ErrorCode.Download_Maintenance_Failed: return "publication maintenance failed";
                case ErrorCode.Download_Maintenance_FetchMostRecentFailed: return "fetch most recent publication failed";
                case ErrorCode.Download_Maintenance_RemovePublicationFailed: return "publication remove failed";
                case ErrorCode.Download_Maintenance_FromPushTimeBackgroundTaskExired: return "maintance service stared from push background task expired on iOS";
                case ErrorCode.Download_Maintenance_ErrorStartingIntentService: return "error starting PublicationMaintenanceIntentService on Android";
                // Reached only by D-prefixed strings that match no constant, such as "D99".
                default: return "no developer message to show";
            }
        }

        /// <summary>
        /// Developer messages for account codes, including both platform-specific purchase groups.
        /// </summary>
        private static string GetAccountDevMessage(string errorCode)
        {
            switch (errorCode)
            {
                case ErrorCode.Account_Unknown: return "unknown account error";
                case ErrorCode.Account_ApiAccessNotAllowed: return "account not allowed on api or no person is logged in";
                case ErrorCode.Account_InAppPurchases_UnknownPurchaseError: return "unknown purchase error";
                case ErrorCode.Account_InAppPurchases_ErrorParsingPublicationData: return "error during parsing of the publication data";
                case ErrorCode.Account_InAppPurchases_NotConnectedToStore: return "not connected to the store";
                case ErrorCode.Account_InAppPurchases_PurchaseFailed: return "in app purchase failed";
                case ErrorCode.Account_InAppPurchases_InitializePurchasesFailed: return "initialize purchases failed";
                case ErrorCode.Account_InAppPurchases_UserCancelledPurchase: return "user cancelled purchase";
                case ErrorCode.Account_InAppPurchases_ConsumePurchaseFailed: return "consume after purchase failed";
                case ErrorCode.Account_InAppPurchases_iOS_PurchasesManagerPurchasesFailed: return "purchase manager in app purchase failed";
                case ErrorCode.Account_InAppPurchases_iOS_PurchasesFailed: return "in app purchases failed";
                case ErrorCode.Account_InAppPurchases_iOS_UnableToMakePayments: return "unable to make payments";
                case ErrorCode.Account_InAppPurchases_iOS_PersistenceError: return "in app product persistence error";
                case ErrorCode.Account_InAppPurchases_iOS_ProcessingError: return "in app purchase processing error";
                case ErrorCode.Account_InAppPurchases_Android_NoProductsFound: return "no products found on the google billing service";
                case ErrorCode.Account_InAppPurchases_Android_NoProductFoundForId: return "no product found for product id";
                case ErrorCode.Account_InAppPurchases_Android_ServiceConnectionNotInitialized: return "service connection not initialized";
                case ErrorCode.Account_InAppPurchases_Android_BillingServiceDisconnectFailed: return "error during disconnect of the google billing service";
                case ErrorCode.Account_InAppPurchases_Android_BillingServiceConnectFailed: return "error during connect of the google billing service";
                case ErrorCode.Account_LoginTechnicalIssue: return "login technical issue";
                default: return "no developer message to show";
            }
        }

        /// <summary>
        /// Developer messages for the general G codes.
        /// </summary>
        private static string GetGeneralDevMessage(string errorCode)
        {
            switch (errorCode)
            {
                case ErrorCode.General_Unknown: return "unknown application error";
                case ErrorCode.General_InternalLinkActionError: return "GetInternalLinkAction error";
                case ErrorCode.General_GetDiskSpaceInfoError: return "error during the build of the disk space info";
                case ErrorCode.General_FailedToInitializeTrackingServices: return "failed to inititalize tracking services";
                case ErrorCode.General_ErrorLoadingArchive: return "error loading the archive";
                case ErrorCode.General_ErrorLoadingVitrine: return "error loading the vitrine";
                case ErrorCode.General_ErrorFindingPageSize: return "error finding the pagesize for category";
                case ErrorCode.General_ErrorFindingLastPageNumber: return "error finding the last pagenumber for category";
                case ErrorCode.General_MemoryWarningiOS: return "memory warning received from the iOS operating system inside our webreader";

                default: return "no developer message to show";
            }
        }

        /// <summary>
        /// Developer messages for the optimized reader O codes.
        /// </summary>
        private static string GetOptimizedDevMessage(string errorCode)
        {
            switch (errorCode)
            {
                case ErrorCode.Optimized_PublicationInfoIsNull: return "optimized publication info is null";
                case ErrorCode.Optimized_IndexFileNotFound: return "index file not found";
                case ErrorCode.Optimized_AssetPathIsEmpty: return "asset path is empty";
                case ErrorCode.Optimized_TableOfContentIsNull: return "table of content is null";
                case ErrorCode.Optimized_WebReaderIssue: return "there was an issue with the webreader";
                case ErrorCode.Optimized_FileNameIsNullOrEmpty: return "filename is null or empty";

                default: return "no developer message to show";
            }
        }

        /// <summary>
        /// Developer messages for the replica reader R codes.
        /// </summary>
        private static string GetReplicaDevMessage(string errorCode)
        {
            switch (errorCode)
            {
                case ErrorCode.Replica_PublicationInfoIsNull: return "replica publication info is null";
                case ErrorCode.Replica_ReplicaIdIsNull: return "replica is null or empty";
                case ErrorCode.Replica_TrackViewError: return "error during the tracking of the replica view";
                case ErrorCode.Replica_ErrorLoadingView: return "error loading replica view";

                default: return "no developer message to show";
            }
        }

        /// <summary>
        /// Classifies a code by its first character only, compared case-sensitively with the
        /// ErrorType constants. So "D06" and "Dxyz" both give Download, while "d06" gives no type.
        /// The code must be non-null and at least one character long, because Substring throws
        /// otherwise, and that exception passes out through both public methods.
        /// </summary>
        public static string GetErrorTypeForErrorCode(string errorCode)
        {
            var errorType = errorCode.Substring(0, 1);
            switch (errorType)
            {
                case ErrorType.General: return ErrorType.General;
                case ErrorType.Download: return ErrorType.Download;
                case ErrorType.Account: return ErrorType.Account;
                case ErrorType.Optimized: return ErrorType.Optimized;
                case ErrorType.Replica: return ErrorType.Replica;
                // This placeholder matches no ErrorType constant, so callers fall through to their
                // default branches.
                default: return "no error type found";
            }
        }
    }
}
