/*
 * Lists the string error codes used for logging and read by ErrorCodeConverter. The first
 * character of each code picks its category in ErrorType, and the converter looks up messages by
 * exact code value. Every constant here has a developer-message case in the converter. All codes
 * of one category are case labels in a single switch, so two constants in the same category with
 * the same value would not compile.
 */
namespace OBDEZA.MobileApps.PaperApp.Logging
{
    public class ErrorCode
    {
        /// <summary>
        /// General codes all fall back to the general user error text.
        /// </summary>
        public const string General_Unknown = "G00";
		public const string General_InternalLinkActionError = "G01";
		public const string General_GetDiskSpaceInfoError = "G02";
		public const string General_FailedToInitializeTrackingServices = "G05";
		public const string General_ErrorLoadingArchive = "G30";
		public const string General_ErrorLoadingVitrine = "G31";
		public const string General_ErrorFindingPageSize = "G32";
		public const string General_ErrorFindingLastPageNumber = "G33";
		public const string General_MemoryWarningiOS = "G34";

        /// <summary>
        /// Account codes begin with A. A02 has its own user message, and the others fall back to
        /// the authentication error text unless overridden below.
        /// </summary>
        public const string Account_Unknown = "A00";
        public const string Account_ApiAccessNotAllowed = "A01";
		public const string Account_LoginTechnicalIssue = "A02";

        /// <summary>
        /// Purchase codes in the 60s. A60 and A63 share the paywall purchase error message, and A62
        /// has the not-connected message.
        /// </summary>
        public const string Account_InAppPurchases_UnknownPurchaseError = "A60";
		public const string Account_InAppPurchases_ErrorParsingPublicationData = "A61";
		public const string Account_InAppPurchases_NotConnectedToStore = "A62";
		public const string Account_InAppPurchases_PurchaseFailed = "A63";
		public const string Account_InAppPurchases_InitializePurchasesFailed = "A64";
		public const string Account_InAppPurchases_UserCancelledPurchase = "A65";
		public const string Account_InAppPurchases_ConsumePurchaseFailed = "A66";

		/// <summary>
		/// Android billing codes in the 80s. They get the default account user message.
		/// </summary>
		public const string Account_InAppPurchases_Android_NoProductsFound = "A81";
        public const string Account_InAppPurchases_Android_NoProductFoundForId = "A82";
        public const string Account_InAppPurchases_Android_ServiceConnectionNotInitialized = "A83";
        public const string Account_InAppPurchases_Android_BillingServiceDisconnectFailed = "A84";
        public const string Account_InAppPurchases_Android_BillingServiceConnectFailed = "A85";

		/// <summary>
		/// iOS purchase codes in the 90s. Users also see the default account message for these.
		/// </summary>
		public const string Account_InAppPurchases_iOS_PurchasesManagerPurchasesFailed = "A91";
		public const string Account_InAppPurchases_iOS_PurchasesFailed = "A92";
		public const string Account_InAppPurchases_iOS_UnableToMakePayments = "A93";
		public const string Account_InAppPurchases_iOS_PersistenceError = "A94";
		public const string Account_InAppPurchases_iOS_ProcessingError = "A95";

        /// <summary>
        /// Download codes begin with D. D08 maps to the local data error message for users.
        /// </summary>
        public const string Download_Unknown = "D00";
        public const string Download_PublicationCodeIsNull = "D01";
		public const string Download_TrackDownloadStartFailed = "D02";
		public const string Download_TrackDownloadEndFailed = "D03";
		public const string Download_UnzippingFileFailed = "D04";
		public const string Download_WriteToFileFailed = "D05";
		public const string Download_FileDownloadFailed = "D06";
		public const string Download_FileNameNotAvailable = "D07";
		public const string Download_DatabaseException = "D08";

		/// <summary>
		/// Optimized download codes in the 30s. D36 shares the local data error message with D08.
		/// </summary>
		public const string Download_Optimized_GetInfoFromApiFailed = "D30";
		public const string Download_Optimized_WebreaderNotFoundOnApi = "D31";
		public const string Download_Optimized_PageDownloadFailed = "D32";
        public const string Download_Optimized_PageDownloadTimeout = "D33";
		public const string Download_Optimized_PageAssetDownloadFailed = "D34";
		public const string Download_Optimized_PageImageDownloadFailed = "D35";
		public const string Download_Optimized_IndexFileNotFound = "D36";
		public const string Download_Optimized_NotPagesFoundOnApi = "D37";

		/// <summary>
		/// Replica download codes in the 60s. D66 has its own replica-not-possible user message,
		/// and D65 is the code AdDownloader logs when an ad image returns no path.
		/// </summary>
		public const string Download_Replica_GetInfoFromApiFailed = "D60";
		public const string Download_Replica_ReplicaIdIsNull = "D61";
		public const string Download_Replica_PageSuiteDownloadFailed = "D62";
		public const string Download_Replica_GetAdsFromApiFailed = "D63";
		public const string Download_Replica_AdheseIdIsNull = "D64";
		public const string Download_Replica_AdheseImageDownloadFailed = "D65";
		public const string Download_Replica_PageSuitePubGuidIsNullOrEmpty = "D66";

		/// <summary>
		/// Maintenance codes in the 90s, which use the default download user message.
		/// </summary>
		public const string Download_Maintenance_Failed = "D90";
		public const string Download_Maintenance_FetchMostRecentFailed = "D91";
        public const string Download_Maintenance_RemovePublicationFailed = "D92";
        public const string Download_Maintenance_FromPushTimeBackgroundTaskExired = "D93";
        public const string Download_Maintenance_ErrorStartingIntentService = "D94";

		/// <summary>
		/// Optimized reader codes begin with O. Users see the column display error for every one of
		/// them.
		/// </summary>
		public const string Optimized_PublicationInfoIsNull = "O01";
		public const string Optimized_IndexFileNotFound = "O02";
		public const string Optimized_AssetPathIsEmpty = "O03";
		public const string Optimized_TableOfContentIsNull = "O04";
		public const string Optimized_WebReaderIssue = "O05";
		public const string Optimized_FileNameIsNullOrEmpty = "O06";

		/// <summary>
		/// Replica reader codes begin with R and share the column display error with the O codes.
		/// </summary>
		public const string Replica_PublicationInfoIsNull = "R01";
		public const string Replica_TrackViewError = "R02";
		public const string Replica_ReplicaIdIsNull = "R03";
		public const string Replica_ErrorLoadingView = "R04";

    }
}
