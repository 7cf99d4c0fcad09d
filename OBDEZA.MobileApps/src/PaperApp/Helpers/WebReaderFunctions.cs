/*
 * String identifiers for reader bridge functions, grouped into blocks. Changing a value changes
 * the identifier that every user of that constant sends or matches. The first block covers page
 * loading, viewport, section, ad and log names.
 */
namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    public static class WebReaderFunctions
    {
        public const string LoadPagesContentNative = "loadPagesContentNative";
        public const string LoadPageContentNative = "loadPageContentNative";
        public const string PageDetailShown = "pageDetailShown";
        public const string PageInViewportNative = "pageInViewportNative";
        public const string PageOutViewportNative = "pageOutViewportNative";
        public const string SectionChanged = "sectionChanged";
        public const string AdClicked = "adClicked";
        public const string AdShown = "adShown";
        public const string LogWarning = "logWarning";
        public const string LogError = "logError";
        public const string ChangeSection = "changeSection";

        /// <summary>
        /// Notifications that the overview is ready, or that page, pages or section content has
        /// finished loading.
        /// </summary>
        public const string PublicationOverviewReady = "publicationOverviewReady";
        public const string PageContentLoaded = "pageContentLoaded";
        public const string PagesContentLoaded = "pagesContentLoaded";
        public const string SectionContentLoaded = "sectionContentLoaded";

        /// <summary>
        /// Memory warning, dialog, close-publication and back-button events.
        /// </summary>
        public const string MemoryWarning = "memoryWarning";
        public const string ShowDialog = "showDialog";
        public const string ClosePublication = "closePublication";
        public const string PressedBackButton = "pressedBackButton";
    }
}
